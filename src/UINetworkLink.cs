/*
 * A panel that sets instance on Awake; Show opens it by name at depth 0.
 */
using UnityEngine;

public class UINetworkLink : MonoBehaviour
{
    public const string c_name = "UINetworkLink";
    public static UINetworkLink instance;

    void Awake()
    {
        instance = this;
    }

    public static void Show()
    {
        GameHelper.ShowPanelPoor(UIManager.instance, c_name, 0);
    }
}
