/// <summary>
/// The crown's dynamite: like the rewarded dynamite, a random lower ball becomes a bomb.
/// </summary>
public class CrownBoostDynamite : RewardedBoost
{
}
