public enum PushPageType
{
    /// <summary>
    /// Two push page kinds: Normal is 0, Resurrect is 1.
    /// </summary>
    Normal,
    Resurrect
}
