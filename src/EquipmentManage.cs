/// <summary>
/// A lazily created PayDataManager singleton over GameData.equipments. The current equipment is the
/// first entry of the inherited m_currents, and lookups by item id forward to getRow.
/// </summary>
public class EquipmentManage : PayDataManager<EquipmentConfig>
{
    static EquipmentManage s_instance;
    public static EquipmentManage instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new EquipmentManage();
            return s_instance;
        }
    }

    EquipmentManage() : base("equipment", d => d.equipments)
    {
    }

    public int getCurEquipmentItemID()
    {
        return m_currents[0];
    }

    public EquipmentConfig getEquipmentByItemID(int itemId)
    {
        return getRow(itemId);
    }
}
