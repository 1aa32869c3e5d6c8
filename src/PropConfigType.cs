public enum PropConfigType
{
    /// <summary>
    /// Six prop configuration kinds numbered 0 to 5, Normal being the default.
    /// </summary>
    Normal,
    Model,
    PropGift,
    RoleGift,
    PetGift,
    RiderGift
}
