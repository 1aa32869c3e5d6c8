/// <summary>
/// Singleton whose ShowMap sets the public m_isMapShown flag and logs the request; it draws no map.
/// </summary>
public class UIMapManager
{
    static UIMapManager s_instance;
    public static UIMapManager instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new UIMapManager();
            return s_instance;
        }
    }

    public bool m_isMapShown;

    public void ShowMap()
    {
        m_isMapShown = true;
        HowinLog.Log("UIMapManager: show map");
    }
}
