/// <summary>
/// Holds the tutorial and cutscene flags; overCg sets cgOver and logs, and isTutorial reads
/// tutorial.
/// </summary>
public class LTGameInterface
{
    public bool tutorial;
    public bool cgOver;

    public bool isTutorial()
    {
        return tutorial;
    }

    public void overCg()
    {
        cgOver = true;
        HowinLog.Log("LTGameInterface: cutscene over");
    }
}
