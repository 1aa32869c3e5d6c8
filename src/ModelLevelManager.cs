/// <summary>
/// A lazily created singleton that builds result messages and marks game over. challengeFailed
/// copies the model level into targetPoint, and gameOverAndGetReward copies targetPoint and endless
/// and takes score from DynamicData.RunScore truncated to int, e.g. 12.9 gives 12. OnGameOver sets
/// isGameOver and logs the value.
/// </summary>
public class ModelLevelManager : IModelLevelImpl
{
    static ModelLevelManager s_instance;
    public static ModelLevelManager instance
    {
        get
        {
            if (s_instance == null) s_instance = new ModelLevelManager();
            return s_instance;
        }
    }

    public bool isGameOver;

    public ChallengeFailedResultMessage challengeFailed(int modelLevel)
    {
        return new ChallengeFailedResultMessage { targetPoint = modelLevel };
    }

    public GameOverMessage gameOverAndGetReward(int targetPoint, bool endless, bool b2, bool b3)
    {
        return new GameOverMessage { targetPoint = targetPoint, endless = endless, score = (int)DynamicData.RunScore };
    }

    public void OnGameOver(int value)
    {
        isGameOver = true;
        HowinLog.Log("ModelLevelManager: game over " + value);
    }
}
