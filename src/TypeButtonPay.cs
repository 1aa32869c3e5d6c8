/// <summary>
/// Three pay button kinds, Coin, upgrade and quickUpgrade, valued 0 to 2.
/// </summary>
public enum TypeButtonPay
{
    Coin,
    upgrade,
    quickUpgrade,
}
