/// <summary>
/// Ranks the current run score from LTUIInterface against a fixed table of seven descending scores
/// and reports through the callback. The rank is the count of table scores at or above the
/// player's, plus one, so a tie counts against the player. For 15000, both 50000 and 20000 are at
/// or above it, so the rank is 3 and the message asks for 20000 - 15000 + 1 = 5001 more points.
/// Only a score above 50000 gets the first-place message.
/// </summary>
public class RankManager
{
    public delegate void OnHandlePlayerScoreOnDieCallback(string info);

    static RankManager s_instance;
    public static RankManager instance
    {
        get
        {
            if (s_instance == null) s_instance = new RankManager();
            return s_instance;
        }
    }

    // Scores of the ranked players, first place first.
    int[] m_rankScores = { 50000, 20000, 10000, 5000, 2000, 1000, 500 };

    public void HandlePlayerScoreOnDie(OnHandlePlayerScoreOnDieCallback callback)
    {
        int score = LTUIInterface.instance.GetPlayerRunScore();
        int rank = 1;
        while (rank <= m_rankScores.Length && m_rankScores[rank - 1] >= score)
        {
            rank++;
        }
        if (rank == 1)
        {
            callback("已是第一名");
        }
        else
        {
            callback("第" + rank + "名，再得" + (m_rankScores[rank - 2] - score + 1) + "分超越下一名");
        }
    }
}
