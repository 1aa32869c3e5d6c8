/// <summary>
/// Two payment reasons, MachineAbility (0) and COINS_PAY (1).
/// </summary>
public enum PayReason
{
    MachineAbility,
    COINS_PAY,
}
