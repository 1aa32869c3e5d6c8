public enum BackBtnType
{
    /// <summary>
    /// Three ways a back button can act; Close is the default value.
    /// </summary>
    Close,
    Back_Trans,
    Back
}
