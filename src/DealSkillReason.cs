public enum DealSkillReason
{
    /// <summary>
    /// Reasons for a skill change: Unlock is 0, Upgrade 1, QuickUpgrade 2.
    /// </summary>
    Unlock,
    Upgrade,
    QuickUpgrade,
}
