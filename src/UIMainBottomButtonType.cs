public enum UIMainBottomButtonType
{
    /// <summary>
    /// Normal is 0, so a default main bottom button is Normal.
    /// </summary>
    Normal,
    Equiped,
    Unequiped,
    Upgrade
}
