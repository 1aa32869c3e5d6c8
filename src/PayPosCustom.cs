/// <summary>
/// Two pay positions given to the lucky and nanazi package panels' Show.
/// </summary>
public enum PayPosCustom
{
    SHIP,
    role,
}
