/*
 * A general confirm dialog. Show opens it, by default one depth above the highest active panel,
 * and fills its texts, icon and buttons. A click on confirm or cancel passes true or false to the
 * stored callback. Without a callback, any click only hides the dialog. With a callback, the
 * dialog stays open unless hideOnClick was set, and hiding is left to the callback.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIUniversalView : MonoBehaviour
{
    public const string c_name = "UIUniversalView";
    public static UIUniversalView instance;

    public Text m_labelTitle;
    public Text m_labelMessage;
    public Text m_labelOk;
    public Text m_labelCancel;
    public GameObject m_objectCancel;
    public GameObject m_objectClose;
    public Image m_spriteIcon;

    CallBack_Void_B m_callback;
    bool m_hideOnClick;

    void Awake()
    {
        instance = this;
    }

    public static void Show(string title, string msg, string icon, string okText, string cancelText, CallBack_Void_B cb, bool isShowClose = false, bool hideOnClick = false, int depth = -1)
    {
        // A depth of -1 means automatic: with active panels at depths 0 and 2, the dialog goes to
        // 3.
        GameHelper.ShowPanelPoor(UIManager.instance, c_name, depth == -1 ? UIManager.instance.GetTopPanelZ() + 1 : depth);
        instance.init(title, msg, icon, okText, cancelText, cb, isShowClose, hideOnClick);
    }

    void init(string title, string msg, string icon, string okText, string cancelText, CallBack_Void_B cb, bool isShowClose, bool hideOnClick)
    {
        m_labelTitle.text = title;
        m_labelMessage.text = msg;
        m_labelOk.text = okText;
        m_labelCancel.text = cancelText;
        // A null cancelText hides the cancel button, and a null icon hides the image.
        m_objectCancel.SetActive(cancelText != null);
        m_objectClose.SetActive(isShowClose);
        m_spriteIcon.gameObject.SetActive(icon != null);
        ImageUtil.SetSprite(m_spriteIcon, icon);
        m_callback = cb;
        m_hideOnClick = hideOnClick;
    }

    public static void Hide()
    {
        GameHelper.HidePanelPoor(UIManager.instance, c_name, false);
    }

    public void OnClickConfirm()
    {
        OnClick(true);
    }

    public void OnClickCancel()
    {
        OnClick(false);
    }

    void OnClick(bool isOK)
    {
        // The callback is read before Hide, so it runs after hiding and may call Show for a new
        // dialog.
        CallBack_Void_B callback = m_callback;
        if (callback == null || m_hideOnClick)
            Hide();
        if (callback != null)
            callback(isOK);
    }
}
