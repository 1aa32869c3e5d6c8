/// <summary>
/// Lazily created singleton that holds the one ChannelSdk through which PaymentManager's payment
/// requests go.
/// </summary>
public class SDKManager
{
    static SDKManager s_instance;
    public static SDKManager instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new SDKManager();
            return s_instance;
        }
    }

    public ChannelSdk sdkInstance = new ChannelSdk();
}
