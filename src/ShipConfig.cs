/// <summary>
/// A ship row whose upgrade lookup gives 0 when no upgrade exists from that level.
/// </summary>
public class ShipConfig : PayDataRow
{
    public int getPayConfigIDUpgradeByLevel(int level)
    {
        return getUpgradePayConfigID(level);
    }
}
