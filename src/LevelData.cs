using System.Collections.Generic;

/// <summary>
/// The level in play: its mode, moves left, star scores and missions.
/// </summary>
public static class LevelData
{
    public static ModeGame mode;
    public static int LimitAmount;
    public static int star1, star2, star3;
    public static List<Mission> requestMissions = new List<Mission>();
}
