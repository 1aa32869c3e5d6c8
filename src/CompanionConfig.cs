/// <summary>
/// A companion row: a PayDataRow plus a headIcon string, read from GameData.companions.
/// </summary>
public class CompanionConfig : PayDataRow
{
    public string headIcon;
}
