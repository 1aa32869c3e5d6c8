public enum ComboType
{
    /// <summary>
    /// Four combo kinds; values run 0 to 3, so MeshRoom is the default.
    /// </summary>
    MeshRoom,
    Hit,
    Track,
    Star
}
