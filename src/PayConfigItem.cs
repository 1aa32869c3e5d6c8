public class PayConfigItem : PayConfig
{
    /// <summary>
    /// The SuperCoin amount offered in the store when the coins held are too few.
    /// </summary>
    public int priceInLess;
}
