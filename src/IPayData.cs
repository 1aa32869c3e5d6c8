/// <summary>
/// A buyable row with levels; GameHelper.dealPay and its queries unlock and upgrade it only through
/// these members.
/// </summary>
public interface IPayData
{
    Item Iitem { get; }
    int getMinLevel();
    int getMaxLevel();
    bool isGet();
    int getPayConfigIDUnlock();
    int getUpgradePayConfigID(int level);
    int getPayConfigIDQuickUpgrade();
    void dealSuccess(DealReason reason, int level);
}
