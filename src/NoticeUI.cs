/*
 * Shows one modal message panel with an optional auto-close timer and a yes/no callback. If the
 * panel is already visible, Show stores the new message in the delay fields and re-shows it 0.1 s
 * later through RefreshPageDelay. ShowPage cancels any pending Hide first, so only the latest
 * timeout is in force. OnConfirm reports true to the callback, and Close and OnClose report false
 * before hiding.
 */
using UnityEngine;

using UnityEngine.UI;

public class NoticeUI : MonoBehaviour {
    const string Name = "NoticeUI";
    public static NoticeUI instance;

    public Text labMessage;

    float timeToClose = -1;

    CallBack_Void_B callback;
   
    float delayTimeToClose = 0;
    string delayMsg;
    CallBack_Void_B delayCallback;

    /// <summary>
    /// A timeToClose of 0 or less keeps the panel open until the user acts. depth only applies when
    /// the panel is not already active.
    /// </summary>
    public static void Show(string message,  CallBack_Void_B callback, float timeToClose = 0,int depth = 0) {

        if (instance != null && instance.gameObject.activeSelf )
        {
            instance.delayMsg = message;
            instance.delayCallback = callback;
            instance.delayTimeToClose = timeToClose;
            instance.Invoke("RefreshPageDelay", 0.1f);
        }
        else
        {
            // instance is assigned in Awake, so it is expected to be set once ShowPanelPoor has
            // activated the panel.
            GameHelper.ShowPanelPoor(UIManager.instance, Name, depth);
            instance.ShowPage(message, callback, timeToClose);
        }
    }

    void RefreshPageDelay()
    {
        GameHelper.ShowPanelPoor(UIManager.instance, Name, 0);
        ShowPage(delayMsg, delayCallback, delayTimeToClose);
    }

    void Awake() {
        instance = this;
    }

  
    void ShowPage(string message, CallBack_Void_B callback, float timeToClose) {
        labMessage.text = message;
       
        this.callback = callback;
        this.timeToClose = timeToClose;

        // Cancelling first makes a new message replace the earlier auto-close timer rather than
        // run alongside it.
        this.CancelInvoke("Hide");
        if (timeToClose > 0) {

            Invoke("Hide", timeToClose);
        }
    }

    public void Hide() {
        GameHelper.HidePanelPoor(UIManager.instance, Name, false);
    }

    public void OnConfirm() {
        if(callback != null) callback(true);
        Hide();
    }

    public void Close() {
        if (callback != null) callback(false);
        // Unlike OnClose, this also drops a pending auto Hide.
        this.CancelInvoke("Hide");
        Hide();
    }

    public void OnClose() {
        if (callback != null) callback(false);
        Hide();
    }
}
