/// <summary>
/// A backpack row: a PayDataRow plus an index and an off flag, read from GameData.backpacks.
/// </summary>
public class BackpackConfig : PayDataRow
{
    public int index;
    public bool off;
}
