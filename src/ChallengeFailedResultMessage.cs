/// <summary>
/// The result of a failed challenge; ModelLevelManager.challengeFailed fills targetPoint from the
/// model level.
/// </summary>
public class ChallengeFailedResultMessage
{
    public int targetPoint;
}
