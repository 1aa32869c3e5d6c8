/// <summary>
/// Singleton PayDataManager over GameData.ships, with current ids kept under the "ship" key; it
/// adds no members of its own.
/// </summary>
public class ShipManager : PayDataManager<ShipConfig>
{
    static ShipManager s_instance;
    public static ShipManager instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new ShipManager();
            return s_instance;
        }
    }

    ShipManager() : base("ship", d => d.ships)
    {
    }
}
