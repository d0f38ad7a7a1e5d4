/// <summary>
/// One row of a level's leaderboard among the player and friends.
/// </summary>
public class LeadboardPlayerData
{
    public string Name;
    public string FacebookID;
    public string userID;
    public int position;
    public int score;
    public int stars;
}
