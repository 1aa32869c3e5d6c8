// Stands in for the button-click analytics: each click is written as one log line.
public static class DebugLog
{
    public static void SendButtonLog(ButtonID id, string extra)
    {
        HowinLog.Log("DebugLog.SendButtonLog " + id + " " + extra);
    }
}
