public enum RandomMissionType
{
    /// <summary>
    /// Random mission kinds; None is 0, so it is the default value.
    /// </summary>
    None,
    Xiaobai,
    TresureBox,
    CoinBag,
    PropItem,
    PlayerRank
}
