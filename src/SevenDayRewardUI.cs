/*
 * A panel that records itself as instance on Awake and opens by name at depth 0.
 */
using UnityEngine;

public class SevenDayRewardUI : MonoBehaviour
{
    public const string c_name = "SevenDayRewardUI";
    public static SevenDayRewardUI instance;

    void Awake()
    {
        instance = this;
    }

    public static void Show()
    {
        GameHelper.ShowPanelPoor(UIManager.instance, c_name, 0);
    }
}
