/// <summary>
/// Item ids by name; GameHelper pays prices with the coin and diamond items.
/// </summary>
public enum ItemID
{
    coin = 1,
    diamond = 2,
    SuperCoin = 3,
}
