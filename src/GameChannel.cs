/// <summary>
/// Build channels: GAME_CHANNEL names one, official is the fallback, and mobile sets
/// isChannelMobile.
/// </summary>
public enum GameChannel
{
    official,
    Android360,
    story,
    mobile,
}
