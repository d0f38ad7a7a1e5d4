using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The level in play: its mode, moves left, star scores, missions and ball rows, read from the
/// level's text file ("MODE n", "LIMIT n", "STARS a b c", "MISSION type amount", then one line of
/// ball numbers (BallColor, 0 = empty) per row).
/// </summary>
public static class LevelData
{
    public static ModeGame mode;
    public static int LimitAmount;
    public static int star1, star2, star3;
    public static List<Mission> requestMissions = new List<Mission>();
    public static List<int[]> rows = new List<int[]>();

    /// <summary>
    /// Loads "Levels/N", or "RewardLevels_K/N" while the reward game is played.
    /// </summary>
    public static void LoadLevel(int level)
    {
        string path = PlayerPrefs.GetInt("RewadLevels") == 5
            ? "RewardLevels_" + (PlayerPrefs.GetInt("RG_number") + 1) / 2 + "/" + level
            : "Levels/" + level;
        TextAsset asset = Resources.Load(path) as TextAsset;
        mode = ModeGame.Vertical;
        LimitAmount = star1 = star2 = star3 = 0;
        requestMissions = new List<Mission>();
        rows = new List<int[]>();
        foreach (string line in asset.text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
        {
            string[] t = line.Split(new[] { ' ', '\r', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (t.Length == 0) continue;
            switch (t[0])
            {
                case "MODE": mode = (ModeGame)int.Parse(t[1]); break;
                case "LIMIT": LimitAmount = int.Parse(t[1]); break;
                case "STARS": star1 = int.Parse(t[1]); star2 = int.Parse(t[2]); star3 = int.Parse(t[3]); break;
                case "MISSION": requestMissions.Add(new Mission(int.Parse(t[2]), (MissionType)Enum.Parse(typeof(MissionType), t[1]))); break;
                default: rows.Add(Array.ConvertAll(t, int.Parse)); break;
            }
        }
    }
}
