/// <summary>
/// A lazily created PayDataManager singleton built with "backpack" and the GameData.backpacks
/// selector. getBackpackConfigByItemID only forwards the item id to the inherited getRow.
/// </summary>
public class BackpackManager : PayDataManager<BackpackConfig>
{
    static BackpackManager s_instance;
    public static BackpackManager instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new BackpackManager();
            return s_instance;
        }
    }

    BackpackManager() : base("backpack", d => d.backpacks)
    {
    }

    public BackpackConfig getBackpackConfigByItemID(int itemId)
    {
        return getRow(itemId);
    }
}
