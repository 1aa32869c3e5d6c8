/*
 * Channel login buttons add themselves to a shared static list in Awake and remove themselves in
 * OnDestroy. Awake shows a 360 button only on the Android360 channel. RefreshButton runs whenever
 * a button is enabled and after a login success. It hides every listed button while the login flag
 * is set and activates all of them otherwise.
 */
using UnityEngine;
using System.Collections.Generic;

public enum TypeChannel
{
    Type360,
}

public class ChannelButton : MonoBehaviour
{
    public TypeChannel m_type;
    static List<ChannelButton> s_listChannelButton = new List<ChannelButton>();
    public static void RefreshButton()
    {
        bool bLogin = ActivitysInterface.s_isLogin;

        foreach (var channle in s_listChannelButton)
        {
            channle.gameObject.SetActive(!bLogin);
        }
    }
    public void Awake()
    {
        s_listChannelButton.Add(this);
        switch (m_type)
        {
            case TypeChannel.Type360:
                // Any value other than Type360 falls to the default branch and stays hidden.
                this.gameObject.SetActive(GameDataManager.getCurrentChannel() == GameChannel.Android360);
                break;
            default:
                this.gameObject.SetActive(false);
                break;
        }
    }
    public void OnClickChannel()
    {
        switch (m_type)
        {
            case TypeChannel.Type360:
                SDKManager.instance.sdkInstance.Login();
                break;
        }
    }

    public void OnEnable()
    {
        RefreshButton();
    }

    public void OnDestroy()
    {
        // Removal keeps RefreshButton from reaching buttons that have been destroyed.
        s_listChannelButton.Remove(this);
    }
}
