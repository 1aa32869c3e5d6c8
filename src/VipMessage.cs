/// <summary>
/// A VIP offer bound to an item id and a level; VIPManager keeps offering it while the item is
/// below that level.
/// </summary>
public class VipMessage
{
    public int bindItemId;
    public int bindItemLevel;
}
