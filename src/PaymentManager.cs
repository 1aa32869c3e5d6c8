/// <summary>
/// Money payments through the channel SDK; items are granted only when it answers paid. The callbacks
/// get (paid, id, count).
/// </summary>
public class PaymentManager
{
    static PaymentManager s_instance;
    public static PaymentManager instance
    {
        get
        {
            if (s_instance == null)
                s_instance = new PaymentManager();
            return s_instance;
        }
    }

    public void StartPayByTag(int id, string tag, int count, CallBack_Void_BII callback)
    {
        PayGift gift = GameData.Load().payGifts.Find(g => g.tag == tag);
        if (gift == null)
        {
            callback(false, id, count);
            return;
        }
        SDKManager.instance.sdkInstance.Pay(tag, gift.priceInMoney * count, (bool paid) =>
        {
            if (paid)
            {
                foreach (int itemId in gift.itemIds)
                    grant(itemId, count);
            }
            callback(paid, id, count);
        });
    }

    public void StartBuyItem(int id, int itemId, int count, CallBack_Void_BII callback)
    {
        StoreItemModel store = StoreManager.instance.getStoreItemByItemIDCount(itemId, count);
        if (store == null)
        {
            callback(false, id, count);
            return;
        }
        SDKManager.instance.sdkInstance.Pay(store.desc, store.price, (bool paid) =>
        {
            if (paid)
                grant(itemId, count);
            callback(paid, id, count);
        });
    }

    /// <summary>
    /// GameHelper.dealPay's money payment; dealPay grants on success.
    /// </summary>
    public void StartPayMoney(int payConfigId, int priceInMoney, CallBack_Void_B callback)
    {
        SDKManager.instance.sdkInstance.Pay("payConfig_" + payConfigId, priceInMoney, (bool paid) => callback(paid));
    }

    /// <summary>
    /// A role is owned once, whatever the count; other items add up.
    /// </summary>
    void grant(int itemId, int count)
    {
        RoleAttr role = RoleManager.instance.getRoleAttr(itemId);
        if (role == null)
            ItemManager.instance.AddItem((ItemID)itemId, count);
        else if (!role.isGet())
            role.dealSuccess(DealReason.buy, role.getMinLevel());
    }
}
