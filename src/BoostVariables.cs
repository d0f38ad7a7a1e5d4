/// <summary>
/// The boosts chosen before a level that have no count: the aim line and the extra switch ball.
/// </summary>
public static class BoostVariables
{
    public static bool AimBoost;
    public static bool ExtraSwitchBallsBoost;

    public static void resetAim()
    {
        AimBoost = false;
    }

    public static void resetChange()
    {
        ExtraSwitchBallsBoost = false;
    }

    public static void resetBoostsGame()
    {
        resetAim();
        resetChange();
    }

    public static void resetBoostsMap()
    {
        resetAim();
        resetChange();
    }
}
