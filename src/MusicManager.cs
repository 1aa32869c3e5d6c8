// Stand-in for the game's sound: keeps and logs what it would play.
public class MusicManager
{
    /// <summary>
    /// Created on the first read of instance and reused by every later call.
    /// </summary>
    static MusicManager s_instance;
    public static MusicManager instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new MusicManager();
            return s_instance;
        }
    }

    /// <summary>
    /// Name of the latest request, including StopUIAudio; null until the first call.
    /// </summary>
    public string m_lastPlayed;

    public void PlaySlogen()
    {
        Play("Slogen");
    }

    public void PlayChangePage()
    {
        Play("ChangePage");
    }

    public void StopUIAudio()
    {
        Play("StopUIAudio");
    }

    /// <summary>
    /// Every public request funnels through here, so m_lastPlayed and the log both reflect the most
    /// recent call.
    /// </summary>
    void Play(string name)
    {
        m_lastPlayed = name;
        HowinLog.Log("MusicManager: " + name);
    }
}
