/// <summary>
/// Singleton PayDataManager over GameData.roles, with current ids kept under the "role" key.
/// curRoleID and ICurrentID both read slot 0. Only the ICurrentID setter changes that slot, and it
/// also saves every slot to PlayerPrefs. Lookups by item id or by showIndex return the first
/// matching row, or null.
/// </summary>
public class RoleManager : PayDataManager<RoleAttr>
{
    static RoleManager s_instance;
    public static RoleManager instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new RoleManager();
            return s_instance;
        }
    }

    RoleManager() : base("role", d => d.roles)
    {
    }

    public int curRoleID { get { return m_currents[0]; } }

    public int ICurrentID
    {
        get { return m_currents[0]; }
        set { setCurrent(0, value); }
    }

    public int getRoleCount()
    {
        return m_list.Count;
    }

    public RoleAttr getRoleAttrsByItemIDByIndex(int showIndex)
    {
        return m_list.Find(r => r.showIndex == showIndex);
    }

    public RoleAttr getRoleAttr(int itemId)
    {
        return getRow(itemId);
    }
}
