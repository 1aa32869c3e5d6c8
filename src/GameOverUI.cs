/*
 * The game-over screen: Show opens the panel named c_name and then stores flag on the instance
 * that Awake published, so Awake must already have run.
 */
using UnityEngine;

public class GameOverUI : MonoBehaviour
{
    public const string c_name = "GameOverUI";
    public static GameOverUI instance;
    public bool m_flag;

    void Awake()
    {
        instance = this;
    }

    public static void Show(bool flag)
    {
        GameHelper.ShowPanelPoor(UIManager.instance, c_name, 0);
        instance.m_flag = flag;
    }
}
