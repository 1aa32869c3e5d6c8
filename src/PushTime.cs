public enum PushTime
{
    /// <summary>
    /// Moments when a push can happen; None is 0, Game_Over 4.
    /// </summary>
    None,
    Game_Win,
    Game_Lose,
    Resurrect,
    Game_Over
}
