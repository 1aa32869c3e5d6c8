// Stands in for the analytics service's client: it holds the log sender.
public class AldeniaManager
{
    static AldeniaManager s_instance;
    public static AldeniaManager instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new AldeniaManager();
            return s_instance;
        }
    }

    public LogSender logSender = new LogSender();
}
