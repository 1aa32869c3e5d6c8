public enum DealSkinReason
{
    /// <summary>
    /// Reasons for a skin change: Unlock is 0, Upgrade 1, QuickUpgrade 2.
    /// </summary>
    Unlock,
    Upgrade,
    QuickUpgrade,
}
