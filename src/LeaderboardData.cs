/// <summary>
/// One leaderboard row.
/// </summary>
public class LeaderboardData
{
    public int Rank;
    public string UserName;
    public float UserScore;
    public bool IsLocal;
}
