/*
 * Holds a login flag saved in player storage. Awake clears it; the login success callback sets it
 * and then refreshes the channel buttons.
 */
using UnityEngine;

public class ActivitysInterface : MonoBehaviour
{
    public static bool s_isLogin
    {
        get
        {
            // Any stored value other than 1 reads as false.
            return PlayerUtils.GetInt("HasLogin", 0) == 1;
        }
        set
        {
            PlayerUtils.Save("HasLogin", value ? 1 : 0);
        }
    }

    void Awake()
    {
        s_isLogin = false;
    }
    public void LoginQHSuccess()
    {
        s_isLogin = true;

        ChannelButton.RefreshButton();
    }
}
