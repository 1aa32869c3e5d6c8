// Stands in for the analytics service: each report is written as one log line.
public class LogSender
{
    public static void SaveIntentPayInfo(PayReason reason, int id, int level, int position, PayPos pos, string extra = "")
    {
        HowinLog.Log("LogSender.SaveIntentPayInfo " + reason + " id=" + id + " level=" + level + " position=" + position + " pos=" + pos + " " + extra);
    }

    public void SendPageLog(bool flag, string page, string button, string extra)
    {
        HowinLog.Log("LogSender.SendPageLog " + flag + " page=" + page + " button=" + button + " " + extra);
    }
}
