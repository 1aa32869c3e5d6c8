public static class VIPManager
{
    static VipMessage s_message;

    /// <summary>
    /// The VIP offer while its role is unowned or below the offer's level, else null.
    /// </summary>
    public static VipMessage getBuyMessage()
    {
        if (s_message == null)
            s_message = GameData.Load().vip;
        Item it = ItemManager.instance.GetItem(s_message.bindItemId);
        return it.Count <= 0 || it.Level < s_message.bindItemLevel ? s_message : null;
    }
}
