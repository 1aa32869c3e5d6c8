/*
 * The in-run screen: Awake publishes instance, the static Hide closes the panel named c_name,
 * SetState records and logs a flag, and ShowTargetPanel switches the target child object on or
 * off.
 */
using UnityEngine;

public class GameRunUI : MonoBehaviour
{
    public const string c_name = "GameRunUI";
    public static GameRunUI instance;
    public GameObject m_targetPanel;
    public bool m_state;

    void Awake()
    {
        instance = this;
    }

    public static void Hide()
    {
        GameHelper.HidePanelPoor(UIManager.instance, c_name, false);
    }

    public void SetState(bool on)
    {
        m_state = on;
        HowinLog.Log("GameRunUI: state " + on);
    }

    public void ShowTargetPanel(bool show)
    {
        m_targetPanel.SetActive(show);
    }
}
