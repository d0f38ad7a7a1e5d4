using UnityEngine;

/// <summary>
/// The map's progress in PlayerPrefs: a level's stars under LevelsMap.StarsKey (e.g.
/// "Level.007.StarsCount").
/// </summary>
public class PlayerPrefsMapProgressManager : IMapProgressManager
{
    public int LoadLevelStarsCount(int level)
    {
        return PlayerPrefs.GetInt(LevelsMap.StarsKey(level, false), 0);
    }
}
