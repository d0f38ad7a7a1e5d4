using UnityEngine;

/// <summary>
/// The map's progress in PlayerPrefs: a level's stars under "Level.{000}.StarsCount" (e.g.
/// "Level.007.StarsCount").
/// </summary>
public class PlayerPrefsMapProgressManager : IMapProgressManager
{
    private string GetLevelKey(int number)
    {
        return string.Format("Level.{0:000}.StarsCount", number);
    }

    public int LoadLevelStarsCount(int level)
    {
        return PlayerPrefs.GetInt(GetLevelKey(level), 0);
    }
}
