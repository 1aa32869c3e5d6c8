/*
 * Pause overlay. Show opens the pooled panel, restarts its pop tween, tells the SDK the game is
 * paused, and fills the coin, run score and run time labels. OnClose hides the panel and resumes
 * the run. OnClickMenu asks for confirmation through UIUniversalView. On a true answer,
 * callback_menu hides the pause, run and tutorial panels and ends the level with OnGameOver(0).
 * Show calls through instance, which Awake sets, so those calls come after ShowPanelPoor.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseUI : MonoBehaviour
{
    public const string c_name = "GamePausePanel";
    public static PauseUI instance;
    public Text currentCoin;
    public Text currentDebris;
    public Text currentTimes;
    
    public Image m_spriteBox;
    public Text m_labelName; 
    GameModel m_endlessType;

    public Sprite m_spriteScore;

    public TweenPop m_tweenPop;

    public void Awake()
    {
        instance = this;
    }

    public static void Show()
    {
        GameHelper.ShowPanelPoor(UIManager.instance, c_name,0);
		instance.OnEnablef ();
        instance.init();
    }

    public void OnEnablef()
    {
        m_tweenPop.init();
    }
    void init()
    {
        HowinLog.Log("PauseUI OnEnable");
        m_endlessType = (GameModel)GameDataManager.getVali(G_DataType.currEndlessType, false);
        SDKManager.instance.sdkInstance.OnGamePause();
        Refresh();
    }
    void Refresh()
    {
        currentCoin.text = "X" + GameDataManager.getVali(G_DataType.CurCoinNum, false).ToString();
        // RunScore is cast to int, which truncates it: 123.9 shows as X123.
        currentDebris.text = "X" + ((int)DynamicData.RunScore);
        m_labelName.text = "宝箱:";
        GameHelper.SetSpriteCustom(m_spriteBox, m_spriteScore);
        currentTimes.text = LTUIInterface.instance.GetPlayerRunTime();
    }



    public void OnClose()
    {
        GameHelper.HidePanelPoor(UIManager.instance, c_name,false);
        LTUIInterface.instance.ResumeGame();
        // Re-enables the run UI after the game has been resumed.
        GameRunUI.instance.SetState(true);
    }

    public void OnClickMenu()
    {
        UIUniversalView.Show(null,"你还没有完成任务，确定放弃吗？",null,"确 定", "取 消",callback_menu,false,false);
    }

    void OnMenuLoaded()
    {
        HowinLog.Log("PauseUI  :  OnMenuLoaded");
        GameHelper.ShowPanelPoor(UIManager.instance, "MainPanel", 0);
    }



    /// <summary>
    /// The dialog is hidden on either answer, and only a true answer quits the run.
    /// </summary>
    public void callback_menu(bool isOK)
    {
        UIUniversalView.Hide();
        if (isOK)
        {
            GameHelper.HidePanelPoor(UIManager.instance, c_name,false);
            GameRunUI.instance.ShowTargetPanel(false);

            GameRunUI.Hide();

            // The tutorial panel is hidden only when the run is a tutorial.
            if (LTUIInterface.instance.mInf.isTutorial())
            {
                GameHelper.HidePanelPoor(UIManager.instance, "TutorialPanel",false);
            }
            ModelLevelUIController.ModelLevelImpl.OnGameOver(0);
        }
    }
}
