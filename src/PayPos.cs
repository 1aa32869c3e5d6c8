/// <summary>
/// Three named pay positions, numbered 0 to 2 in declaration order.
/// </summary>
public enum PayPos
{
    ResurrentUI,
    BuyMachine,
    SHIP,
}
