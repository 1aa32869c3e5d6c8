public enum RewardType
{
    /// <summary>
    /// Two reward kinds: Coin is 0 and Score is 1.
    /// </summary>
    Coin,
    Score
}
