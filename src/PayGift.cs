/// <summary>
/// A gift sold by tag (PaymentManager.StartPayByTag): its money price and the items it grants.
/// </summary>
public class PayGift
{
    public string tag;
    public int priceInMoney;
    public int[] itemIds;
}
