public enum GuidToType
{
    /// <summary>
    /// Three guide targets numbered 1 to 3; the value 0 has no name.
    /// </summary>
    花费大奖赛 = 1,
    全明星赛,
    重走世界尽头
}
