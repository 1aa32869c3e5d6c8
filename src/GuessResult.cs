public enum GuessResult
{
    /// <summary>
    /// Guess outcomes, with Win as 0, Lose as 1 and BigWin as 2.
    /// </summary>
    Win,
    Lose,
    BigWin
}
