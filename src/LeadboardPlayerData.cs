/// <summary>
/// One row of a level's leaderboard among the player and friends (IFriendsManager); no member is read.
/// </summary>
public class LeadboardPlayerData
{
}
