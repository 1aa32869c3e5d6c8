/// <summary>
/// Game-side calls for the UI: run time and score from DynamicData, role level and unlock state
/// from item counts, resuming, and a paid resurrection through the SDK instance.
/// </summary>
public class LTUIInterface
{
    public const int c_resurrectionPrice = 2;
    static LTUIInterface s_instance;
    public static LTUIInterface instance
    {
        get
        {
            if (s_instance == null) s_instance = new LTUIInterface();
            return s_instance;
        }
    }

    public LTGameInterface mInf = new LTGameInterface();
    public bool isPaused;

    /// <summary>
    /// Truncates to whole seconds and formats as minutes:seconds; e.g. RunTime 125.7 gives 125,
    /// shown as "02:05", and minutes past 99 print with three digits.
    /// </summary>
    public string GetPlayerRunTime()
    {
        int seconds = (int)DynamicData.RunTime;
        return (seconds / 60).ToString("00") + ":" + (seconds % 60).ToString("00");
    }

    public int GetPlayerRunScore()
    {
        return (int)DynamicData.RunScore;
    }

    public void ResumeGame()
    {
        isPaused = false;
        HowinLog.Log("LTUIInterface: game resumed");
    }

    public int GetRoleLevel(int roleId)
    {
        return ItemManager.instance.GetItem(roleId).Level;
    }

    public bool IsRoleUnlock(int roleId)
    {
        return ItemManager.instance.GetItem(roleId).Count > 0;
    }

    public void PayPlayerResurrection(bool flag)
    {
        HowinLog.Log("LTUIInterface: resurrection asked, flag " + flag);
        // Only a paid answer hides ResurrectUI and resumes the game; an unpaid answer leaves the
        // panel and isPaused as they are.
        SDKManager.instance.sdkInstance.Pay("resurrection", c_resurrectionPrice, paid =>
        {
            if (paid)
            {
                HowinLog.Log("LTUIInterface: resurrection paid, the run goes on");
                GameHelper.HidePanelPoor(UIManager.instance, "ResurrectUI", false);
                ResumeGame();
            }
        });
    }
}
