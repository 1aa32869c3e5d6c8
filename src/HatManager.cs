/// <summary>
/// A lazily created PayDataManager singleton over GameData.hats. The current hat is the first entry
/// of the inherited m_currents, and lookups by item id forward to getRow.
/// </summary>
public class HatManager : PayDataManager<HatConfig>
{
    static HatManager s_instance;
    public static HatManager instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new HatManager();
            return s_instance;
        }
    }

    HatManager() : base("hat", d => d.hats)
    {
    }

    public int getCurHatItemID()
    {
        return m_currents[0];
    }

    public HatConfig getHatConfigByItemID(int itemId)
    {
        return getRow(itemId);
    }
}
