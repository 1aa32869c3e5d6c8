/// <summary>
/// The play mode selector, with two values: normal and endless.
/// </summary>
public enum GameModel
{
    normal,
    endless,
}
