/// <summary>
/// A game-over hook; ModelLevelManager implements it by setting isGameOver and logging the value.
/// </summary>
public interface IModelLevelImpl
{
    void OnGameOver(int value);
}
