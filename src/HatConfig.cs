/// <summary>
/// A hat row: a PayDataRow plus an index and an off flag, read from GameData.hats.
/// </summary>
public class HatConfig : PayDataRow
{
    public int index;
    public bool off;
}
