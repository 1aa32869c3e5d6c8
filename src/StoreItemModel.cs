/// <summary>
/// A store offer; StartBuyItem matches it by itemId and count and pays price under desc.
/// </summary>
public class StoreItemModel
{
    public int itemId;
    public int count;
    public int price;
    public string desc;
    public string iconConfirm;
}
