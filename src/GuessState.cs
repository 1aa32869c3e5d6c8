public enum GuessState
{
    /// <summary>
    /// Guess phases from choosing to refreshing, numbered 0 to 3 in order.
    /// </summary>
    ChooseStart,
    Choosing,
    Choosed,
    Refreshing
}
