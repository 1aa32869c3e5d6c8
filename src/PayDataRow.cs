using System;

/// <summary>
/// The part shared by the rows of the item managers (role, ship, pet, ...).
/// </summary>
public abstract class PayDataRow : IPayData
{
    public int itemID;
    public int minLevel;
    public int maxLevel;
    public int unlockPayConfigId;
    /// <summary>
    /// Entry i is the pay config of the upgrade from level i + 1.
    /// </summary>
    public int[] upgradePayConfigIds;
    public int quickUpgradePayConfigId;
    /// <summary>
    /// The addition ids of each level, from level 1.
    /// </summary>
    public int[][] additions;

    public Item Iitem { get { return ItemManager.instance.GetItem(itemID); } }

    public int getMinLevel()
    {
        return minLevel;
    }

    public int getMaxLevel()
    {
        return maxLevel;
    }

    public bool isGet()
    {
        return Iitem.Count > 0;
    }

    public int getPayConfigIDUnlock()
    {
        return unlockPayConfigId;
    }

    /// <summary>
    /// 0 (no pay config) when there is no upgrade from this level.
    /// </summary>
    public int getUpgradePayConfigID(int level)
    {
        return level >= 1 && level <= upgradePayConfigIds.Length ? upgradePayConfigIds[level - 1] : 0;
    }

    public int getPayConfigIDQuickUpgrade()
    {
        return quickUpgradePayConfigId;
    }

    public int getPropertyDataByLevel(int level, int index)
    {
        return additions[level - 1][index];
    }

    public void dealSuccess(DealReason reason, int level)
    {
        Item it = Iitem;
        int oldLevel = it.Level;
        if (reason == DealReason.buy)
            it.Level = Math.Max(it.Level, minLevel);
        else if (reason == DealReason.quickUpgrade || reason == DealReason.AD_PAY)
            it.Level = maxLevel;
        else
            it.Level = Math.Min(level, maxLevel);
        if (reason == DealReason.buy && it.Count < 1)
            ItemManager.instance.AddItem((ItemID)itemID, 1 - it.Count);
        else
            DataController.instance.SaveGameData();
        if (it.Level != oldLevel)
            GameEventDispatcher.dispatchEvent("ItemUpgradeEvent", new ItemUpgradeEvent((ItemIDCustom)itemID));
    }
}
