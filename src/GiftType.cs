public enum GiftType
{
    /// <summary>
    /// Five gift categories numbered 0 to 4, with Pet as the default.
    /// </summary>
    Pet,
    Role,
    Rider,
    Prop,
    ZJGift
}
