/*
 * A panel that sets instance on Awake; Show opens it by name at depth 0.
 */
using UnityEngine;

public class UIShip : MonoBehaviour
{
    public const string c_name = "UIShip";
    public static UIShip instance;

    void Awake()
    {
        instance = this;
    }

    public static void Show()
    {
        GameHelper.ShowPanelPoor(UIManager.instance, c_name, 0);
    }
}
