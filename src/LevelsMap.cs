using System;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The level map, on the "LevelsMap" object; its child "Levels" holds a MapLevel per level
/// ("Level01".."LevelNN"). Stars are saved per level as "Level.{000}.StarsCount" and the progress
/// as "lastOpenedLevel" (the last level won); the reward map ("mapReward") keeps its own,
/// "R_Level.{000}.StarsCount" and "lastOpenedLevel_rewarded". Going to a level saves its number as
/// "OpenLevel" ("OpenLevel_reward" on the reward map) and opens Canvas/MenuPlay, whose Play starts it.
/// </summary>
public class LevelsMap : MonoBehaviour
{
    public static LevelsMap _instance;

    /// <summary>A level was tapped.</summary>
    public static event EventHandler<LevelReachedEventArgs> LevelSelected;
    /// <summary>The map opened with the player at this level (the one after the last won).</summary>
    public static event EventHandler<LevelReachedEventArgs> LevelReached;

    /// <summary>Taps on the levels are ignored while false.</summary>
    public bool IsClickEnabled = true;
    /// <summary>When true, a tapped level is only selected (LevelSelected) and not opened.</summary>
    public bool IsConfirmationEnabled;
    public bool StarsEnabled = true;

    void Awake()
    {
        _instance = this;
    }

    void Start()
    {
        if (LevelReached != null)
            LevelReached(this, new LevelReachedEventArgs(PlayerPrefs.GetInt(ProgressKey()) + 1));
    }

    public static bool IsStarsEnabled()
    {
        return _instance != null && _instance.StarsEnabled;
    }

    public static bool GetIsConfirmationEnabled()
    {
        return _instance != null && _instance.IsConfirmationEnabled;
    }

    /// <summary>
    /// Opens MenuPlay for this level.
    /// </summary>
    public static void GoToLevel(int number)
    {
        PlayerPrefs.SetInt(IsRewardMap() ? "OpenLevel_reward" : "OpenLevel", number);
        PlayerPrefs.SetInt("LevelStars", PlayerPrefs.GetInt(StarsKey(number)));
        PlayerPrefs.Save();
        GameObject.Find("Canvas").transform.Find("MenuPlay").gameObject.SetActive(true);
    }

    /// <summary>
    /// Forgets the stars of every level of this map and the progress: only level 1 is open again.
    /// </summary>
    public static void ClearAllProgress()
    {
        MapLevel[] mapLevels = _instance.GetComponentsInChildren<MapLevel>(true);
        foreach (MapLevel mapLevel in mapLevels)
            PlayerPrefs.DeleteKey(StarsKey(mapLevel.Number));
        PlayerPrefs.SetInt(ProgressKey(), 0);
        PlayerPrefs.Save();
        foreach (MapLevel mapLevel in mapLevels)
            mapLevel.UpdateState();
    }

    /// <summary>
    /// A tap on an open level: it is selected, and opened unless a confirmation is wanted first.
    /// </summary>
    internal static void SelectLevel(int number)
    {
        if (LevelSelected != null)
            LevelSelected(_instance, new LevelReachedEventArgs(number));
        if (!GetIsConfirmationEnabled())
            GoToLevel(number);
    }

    internal static bool IsRewardMap()
    {
        return SceneManager.GetActiveScene().name == "mapReward";
    }

    internal static string StarsKey(int number)
    {
        return StarsKey(number, IsRewardMap());
    }

    internal static string StarsKey(int number, bool reward)
    {
        return string.Format((reward ? "R_" : "") + AccountManager.PLAYER_STAR_COUNT_KEY_FORMAT, number);
    }

    internal static string ProgressKey()
    {
        return IsRewardMap() ? "lastOpenedLevel_rewarded" : "lastOpenedLevel";
    }
}
