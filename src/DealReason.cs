/// <summary>
/// Why a deal runs: dealPay unlocks on buy, and takes quickUpgrade and AD_PAY to max level.
/// </summary>
public enum DealReason
{
    none,
    buy,
    upgrade,
    quickUpgrade,
    PAY,
    AD_PAY,
}
