/// <summary>
/// Carries an upgraded item's id, typed as ItemIDCustom like ItemCountChangeEvent.
/// </summary>
public class ItemUpgradeEvent : GameEvent
{
    public ItemIDCustom itemId;

    public ItemUpgradeEvent(ItemIDCustom itemId)
    {
        this.itemId = itemId;
    }
}
