/// <summary>
/// A lazily created PayDataManager singleton built with "companion" and the GameData.companions
/// selector; it adds nothing to the base.
/// </summary>
public class CompanionManager : PayDataManager<CompanionConfig>
{
    static CompanionManager s_instance;
    public static CompanionManager instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new CompanionManager();
            return s_instance;
        }
    }

    CompanionManager() : base("companion", d => d.companions)
    {
    }
}
