public enum BigWheelState
{
    /// <summary>
    /// Big-wheel phases from start through spinning and end to refreshing, default Wheelstart.
    /// </summary>
    Wheelstart,
    Wheeling,
    Wheelend,
    Refreshing
}
