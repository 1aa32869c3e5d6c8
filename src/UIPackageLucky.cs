/*
 * The package panel for item 123. Show opens it and keeps the pay position and an optional
 * callback. OnClose hides the panel and calls the callback once with whether item 123 is now held.
 * The callback is cleared before that call, so a callback that reopens the panel keeps its new
 * one.
 */
using UnityEngine;

public class UIPackageLucky : MonoBehaviour
{
    public const string c_name = "UIPackageLucky";
    public static UIPackageLucky instance;
    const int c_itemId = 123;

    public PayPosCustom m_pos;
    CallBack_Void_B m_callback;

    void Awake()
    {
        instance = this;
    }

    public static void Show(PayPosCustom pos, CallBack_Void_B callback = null)
    {
        GameHelper.ShowPanelPoor(UIManager.instance, c_name, 0);
        instance.m_pos = pos;
        instance.m_callback = callback;
    }

    public void OnClose()
    {
        GameHelper.HidePanelPoor(UIManager.instance, c_name, false);
        CallBack_Void_B callback = m_callback;
        m_callback = null;
        if (callback != null)
            callback(ItemManager.instance.GetItem(c_itemId).Count > 0);
    }
}
