public enum Gesture
{
    /// <summary>
    /// Gesture kinds; None is last (12), so the default value is Left.
    /// </summary>
    Left,
    Right,
    Up,
    Down,
    Click,
    Dark,
    ShowTip,
    MeshRoom,
    Slingshot_1,
    SlingShot_2,
    River,
    End,
    None
}
