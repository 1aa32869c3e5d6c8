public static class VIPManager
{
    /// <summary>
    /// The VIP offer while its role is unowned or below the offer's level, else null.
    /// </summary>
    public static VipMessage getBuyMessage()
    {
        VipMessage message = GameData.Load().vip;
        Item it = ItemManager.instance.GetItem(message.bindItemId);
        return it.Count <= 0 || it.Level < message.bindItemLevel ? message : null;
    }
}
