/*
 * A panel that sets instance on Awake; Show opens it by name at depth 0.
 */
using UnityEngine;

public class UIActivity : MonoBehaviour
{
    public const string c_name = "UIActivity";
    public static UIActivity instance;

    void Awake()
    {
        instance = this;
    }

    public static void Show()
    {
        GameHelper.ShowPanelPoor(UIManager.instance, c_name, 0);
    }
}
