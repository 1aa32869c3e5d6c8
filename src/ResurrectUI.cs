/*
 * End-of-run panel that offers resurrection, a role upgrade, or closing. OnEnable reads the
 * endless mode and resets both button groups' scale. It then picks the button to highlight, shows
 * the run score, asks RankManager for the detail text (delivered to SetDetail) and updates the
 * upgrade badge. A play counter kept in PlayerPrefs decides which button is highlighted. The
 * ItemUpgradeEvent listener is added in Awake and removed in OnDestroy, and it refreshes the badge
 * when the current role is upgraded.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class ResurrectUI : MonoBehaviour
{
    public Text detailLabel;
    public Text tipLabel;
    public GameObject upgradeNumObj;
    public GameObject upgradeMask;

    public GameObject upgradeGroup;
    public GameObject resurrentGroup;
    public GameObject closeGroup;
    public GameObject xiaobai;

    public Image missionType;
    public Image targetName;
    public Text leftDistance;
    public Text scoreLabel;
    public GameObject randomMissionInfo;

    int m_endless;
    /// <summary>
    /// Number of 0.7 s cycles that ShowGuideButton waits through: 100 gives about 70 seconds.
    /// </summary>
    int flashNum = 100;
    public AudioClip scoreAudio;



    public AnimationCurve aniCurve;

    void Awake()
    {
        GameEventDispatcher.addListener("ItemUpgradeEvent", OnRoleUpgradeEvent);
    }

    void OnDestroy()
    {
        GameEventDispatcher.removeListener("ItemUpgradeEvent", OnRoleUpgradeEvent);
    }

    /// <summary>
    /// Type 0 chooses from the play count and role level and counts one play. Type 1 always picks
    /// the resurrect button. Any other value only stops coroutines.
    /// </summary>
    public void updateBtnEffectAndTip(int type = 0)
    {


        int lvl = LTUIInterface.instance.GetRoleLevel(RoleManager.instance.curRoleID);


        // Stops every coroutine on this component, including a running ShowAniScore, so at most
        // one guide runs.
        StopAllCoroutines();
        if (type == 0)
        {
            // Counts 1 to 3 highlight resurrect. Count 0, the very first call, highlights nothing
            // and only increments.
            if (getPlayCount > 0 && getPlayCount <= 3)
            {


                upgradeGroup.transform.localScale = Vector3.one;
                StartCoroutine("ShowGuideButton", resurrentGroup);
            }
            else if (getPlayCount > 3)
            {
                if (lvl < 5)
                {
                    // Random.Range with ints excludes the maximum, so ran is 0 or 1, each at even
                    // odds.
                    int ran = Random.Range(0, 2);
                    if (ran == 0)
                    {
                        resurrentGroup.transform.localScale = Vector3.one;
                        StartCoroutine("ShowGuideButton", upgradeGroup);
                    }
                    else
                    {
                        upgradeGroup.transform.localScale = Vector3.one;
                        StartCoroutine("ShowGuideButton", resurrentGroup);
                    }
                }
                else
                {
                    upgradeGroup.transform.localScale = Vector3.one;
                    StartCoroutine("ShowGuideButton", resurrentGroup);
                }
            }
            // The setter writes to PlayerPrefs, so the count persists between sessions.
            getPlayCount++;
        }
        else if (type == 1)
        {
            upgradeGroup.transform.localScale = Vector3.one;
            StartCoroutine("ShowGuideButton", resurrentGroup);
        }
    }

    /// <summary>
    /// Each of the flashNum cycles waits 0.35 s twice. The final yield adds one more frame.
    /// </summary>
    private IEnumerator ShowGuideButton(GameObject btn)
    {
        for (int i = 0; i < flashNum; i++)
        {
            yield return new WaitForSeconds(0.35f);
            yield return new WaitForSeconds(0.35f);
        }
        yield return 1;
    }

    void OnEnable()
    {
        m_endless = GameDataManager.getVali(G_DataType.currEndlessType, false);

        resurrentGroup.transform.localScale = Vector3.one;
        upgradeGroup.transform.localScale = Vector3.one;

        updateBtnEffectAndTip(0);
        int curRoleID = RoleManager.instance.curRoleID;
        scoreLabel.text = LTUIInterface.instance.GetPlayerRunScore().ToString();

        UpdateMissionInfo();
        ShowBuyOrUpgradeButton();
    }

    public void UpdateMissionInfo()
    {
        xiaobai.SetActive(false);
        randomMissionInfo.SetActive(false);

        ImageUtil.SetSprite(missionType, "renwumubiao_3");
        RankManager.instance.HandlePlayerScoreOnDie(new RankManager.OnHandlePlayerScoreOnDieCallback(SetDetail));
    }
    /// <summary>
    /// Counts the score label up along aniCurve over the length of scoreAudio, in steps of 6% of
    /// it. That is about 17 steps, so a 1 s clip steps every 0.06 s. The curve value is clamped to
    /// 0..1, and the exact score is written after the loop. It then shows all three groups and
    /// reruns the button choice, which counts another play.
    /// </summary>
    IEnumerator ShowAniScore()
    {
        int finalScore = LTUIInterface.instance.GetPlayerRunScore();
        float time = scoreAudio.length;
        float deltaTime = 0;
        float percent = 0;
        while (deltaTime < time)
        {
            percent = Mathf.Clamp01(aniCurve.Evaluate(deltaTime / time));
            scoreLabel.text = Mathf.FloorToInt(finalScore * percent).ToString();

            deltaTime += time * 0.06f;
            yield return new WaitForSeconds(time * 0.06f);
        }
        scoreLabel.text = finalScore.ToString();
        upgradeGroup.SetActive(true);
        resurrentGroup.SetActive(true);
        closeGroup.SetActive(true);
        updateBtnEffectAndTip(0);
    }


    void Update()
    {
    }
  
    void SetDetail(string info)
    {
        HowinLog.Log("ResurrectUI:  setDeatil : " + info);
        detailLabel.text = info;
    }

    void ShowBuyOrUpgradeButton()
    {
        int id = RoleManager.instance.curRoleID;
        bool isUnlock = LTUIInterface.instance.IsRoleUnlock(id);
        int lvl = LTUIInterface.instance.GetRoleLevel(id);
        if (lvl < 5)
        {
            // The badge shows the levels left until 5, so level 2 shows 3.
            upgradeNumObj.transform.FindChild("num").GetComponent<Text>().text = (5 - lvl).ToString();
        }
        // The badge appears only for an unlocked role below level 5.
        upgradeNumObj.SetActive(isUnlock && lvl < 5);
        // Role 100 at level 1 gets the mask. The mask blocks OnClose until OnUpgrade clears it.
        if(id == 100 && lvl == 1)
        {
            upgradeMask.SetActive(true);
        }
        else
        {
            upgradeMask.SetActive(false);
        }
    }
    int getPlayCount
    {
        get
        {
            return PlayerPrefs.GetInt("PlayGameCount_reg", 0);
        }
        set
        {
            PlayerPrefs.SetInt("PlayGameCount_reg", value);
        }
    }
    void OnClose()
    {
        if (upgradeMask.activeSelf) return;
        GameRunUI.Hide();
        GameRunUI.instance.ShowTargetPanel(false);
        // A mission group id of 0 or more takes the challenge-failed path to UIGameResult. A
        // negative id goes to GameOverUI.
        if (GameDataManager.getVali(G_DataType.CurMissionGroupId, false) >= 0)
        {
            int curModelLevel = GameDataManager.getVali(G_DataType.targetPoint, false);
            ChallengeFailedResultMessage result = ModelLevelManager.instance.challengeFailed(curModelLevel);
            // The endless flag comes from the mode captured in OnEnable.
            GameOverMessage message = ModelLevelManager.instance.gameOverAndGetReward(result.targetPoint, m_endless == 1, true, true);
            GameRunUI.instance.ShowTargetPanel(false);

            UIGameResult.Show(message, true);
        }
        else
        {
            GameOverUI.Show(false);
        }
    }
    void OnUpgrade()
    {

        // Passes whether the mask was up before this call clears it. While the mask is up, the
        // highlight is not restarted.
        UpgradeInGame.Show(GameHelper.getDataCurrent(RoleManager.instance), upgradeMask.activeSelf);
        if (upgradeMask.activeSelf)
        {
            upgradeMask.SetActive(false);

        }
        else
            updateBtnEffectAndTip(0);
    }

    void OnResurrection()
    {
        // Records the payment intent before asking for the paid resurrection.
        LogSender.SaveIntentPayInfo(PayReason.MachineAbility, 800, RoleManager.instance.curRoleID, 8, PayPos.ResurrentUI);
        LTUIInterface.instance.PayPlayerResurrection(false);


    }

    public void OnRoleUpgradeEvent(object sender, GameEvent evt)
    {
        ItemUpgradeEvent itemEvent = (ItemUpgradeEvent)evt;
        Item item = ItemManager.instance.GetItem(itemEvent.itemId);
        // Only a role item matching the current role refreshes the badge. Other upgrades are
        // ignored.
        if (item.tag == "role" && RoleManager.instance.curRoleID == item.itemId)
        {
            ShowBuyOrUpgradeButton();
        }
    }

}
