/// <summary>
/// The current run's score and time in seconds; readers truncate both to int.
/// </summary>
public static class DynamicData
{
    public static float RunScore;
    public static float RunTime;
}
