/// <summary>
/// Dispatched as "ItemCountChangeEvent" by ItemManager.AddItem, with the changed item's id cast to
/// ItemIDCustom.
/// </summary>
public class ItemCountChangeEvent : GameEvent
{
    public ItemIDCustom itemId;

    public ItemCountChangeEvent(ItemIDCustom itemId)
    {
        this.itemId = itemId;
    }
}
