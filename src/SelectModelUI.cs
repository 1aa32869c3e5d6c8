/*
 * Registers itself as instance on Awake. Show opens it by name through GameHelper, and choosing a
 * role hides it before UIMain is shown.
 */
using UnityEngine;

public class SelectModelUI : MonoBehaviour
{
    public const string c_name = "SelectModelUI";
    public static SelectModelUI instance;

    void Awake()
    {
        instance = this;
    }

    public static void Show()
    {
        GameHelper.ShowPanelPoor(UIManager.instance, c_name, 0);
    }

    public void OnClickSelectRole()
    {
        GameHelper.HidePanelPoor(UIManager.instance, c_name, false);
        UIMain.Show();
    }
}
