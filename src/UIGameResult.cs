/*
 * The result panel. Show opens it at depth 0, then stores the GameOverMessage and the flag on
 * instance, the object that Awake registered.
 */
using UnityEngine;

public class UIGameResult : MonoBehaviour
{
    public const string c_name = "UIGameResult";
    public static UIGameResult instance;
    public GameOverMessage m_message;
    public bool m_flag;

    void Awake()
    {
        instance = this;
    }

    public static void Show(GameOverMessage message, bool flag)
    {
        GameHelper.ShowPanelPoor(UIManager.instance, c_name, 0);
        instance.m_message = message;
        instance.m_flag = flag;
    }
}
