public enum LoadOverResault
{
    /// <summary>
    /// Two ways a finished load is reported: SET is 0, CALLBACK 1.
    /// </summary>
    SET,
    CALLBACK
}
