/// <summary>
/// A game-over result; ModelLevelManager sets score to DynamicData.RunScore truncated to int.
/// </summary>
public class GameOverMessage
{
    public int targetPoint;
    public bool endless;
    public int score;
}
