/// <summary>
/// Singleton PayDataManager over GameData.pets, with current ids kept under the "pet" key. Slot 0
/// holds the current pet's item id. Both lookups go through getRow, so an unknown id gives a null
/// config, or a PetAttribute that wraps null.
/// </summary>
public class PetManager : PayDataManager<PetConfig>
{
    static PetManager s_instance;
    public static PetManager instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new PetManager();
            return s_instance;
        }
    }

    PetManager() : base("pet", d => d.pets)
    {
    }

    public int getCurPetItemID()
    {
        return m_currents[0];
    }

    public PetConfig getPetConfigByItemID(int itemId)
    {
        return getRow(itemId);
    }

    public PetAttribute getPetAttributeByItemID(int itemId)
    {
        return new PetAttribute(getRow(itemId));
    }
}
