using System;
using System.Collections.Generic;
using System.Linq;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;

/// <summary>
/// The signed-in player's progress in PlayFab user data, under the keys AccountManager and
/// SaveAttempt use: "lastOpenedLevel" (the last level completed, so the player's level is one more)
/// and "Level.{000}.StarsCount"; level scores as "Score" + level, like PlayerPrefs. Boosters and the
/// map mini game are kept as "Booster." and "MapMiniGame." + their own keys. Getters answer through
/// their callback once the server has answered (not at all if it fails). After Logout nothing more
/// is sent or read.
/// </summary>
public class NetworkDataManager : IDataManager
{
    public const string SCORE_KEY_PREFIX = "Score";
    private const string BOOSTER_KEY_PREFIX = "Booster.";
    private const string MAP_MINI_GAME_KEY_PREFIX = "MapMiniGame.";

    private bool _loggedOut;

    public void SetPlayerScore(int level, int score)
    {
        Save(new Dictionary<string, string> { { SCORE_KEY_PREFIX + level, score.ToString() } });
    }

    public void SetPlayerLevel(int level)
    {
        // The level the player is on is the one after the last completed level, which is what
        // SaveAttempt writes and AccountManager merges.
        Save(new Dictionary<string, string> { { AccountManager.PLAYER_LAST_OPENED_LEVEL_KEY, (level - 1).ToString() } });
    }

    public void GetPlayerLevel(Action<int> Callback)
    {
        Load(data =>
        {
            int lastOpenedLevel;
            UserDataRecord record;
            data.TryGetValue(AccountManager.PLAYER_LAST_OPENED_LEVEL_KEY, out record);
            int.TryParse(record != null ? record.Value : null, out lastOpenedLevel);
            Callback(lastOpenedLevel + 1);
        });
    }

    public void GetPlayerScore(Action<int> Callback)
    {
        // The player's score is the sum of the scores stored for each level.
        Load(data => Callback(Collect(data, SCORE_KEY_PREFIX, "").Where(x => x.Key != "" && x.Key.All(char.IsDigit)).Sum(x => x.Value)));
    }

    public void SetStars(int Stars, int Level)
    {
        Save(new Dictionary<string, string> { { string.Format(AccountManager.PLAYER_STAR_COUNT_KEY_FORMAT, Level), Stars.ToString() } });
    }

    public void GetStars(Action<Dictionary<string, int>> Callback)
    {
        // Level number to stars, e.g. "12" -> 3.
        Load(data =>
        {
            var stars = new Dictionary<string, int>();
            int level;
            string[] star = AccountManager.PLAYER_STAR_COUNT_KEY_FORMAT.Split(new[] { "{0:000}" }, StringSplitOptions.None);
            foreach (var pair in Collect(data, star[0], star[1]))
            {
                if (int.TryParse(pair.Key, out level))
                    stars[level.ToString()] = pair.Value;
            }
            Callback(stars);
        });
    }

    public void SetBoosterData(Dictionary<string, string> dic)
    {
        Save(dic.ToDictionary(x => BOOSTER_KEY_PREFIX + x.Key, x => x.Value));
    }

    public void GetBoosterData(Action<Dictionary<string, int>> Callback)
    {
        Load(data => Callback(Collect(data, BOOSTER_KEY_PREFIX, "")));
    }

    public void SetMapMiniGame(Dictionary<string, string> dic)
    {
        Save(dic.ToDictionary(x => MAP_MINI_GAME_KEY_PREFIX + x.Key, x => x.Value));
    }

    public void GetMapMiniGame(Action<Dictionary<string, int>> Callback)
    {
        Load(data => Callback(Collect(data, MAP_MINI_GAME_KEY_PREFIX, "")));
    }

    public void Logout()
    {
        _loggedOut = true;
    }

    private void Save(Dictionary<string, string> data)
    {
        if (_loggedOut)
        {
            Debug.LogWarning(string.Format("{0}.Save(), logged out, not saving {1}", ToString(), string.Join(", ", data.Keys)));
            return;
        }

        PlayFabClientAPI.UpdateUserData(new UpdateUserDataRequest { Data = data },
            result => Debug.Log(string.Format("{0}.Save(), saved {1}", ToString(), string.Join(", ", data.Keys))),
            playFabError => Debug.LogWarning(string.Format("{0}.Save(), {1}", ToString(), playFabError.ToString())));
    }

    private void Load(Action<Dictionary<string, UserDataRecord>> callback)
    {
        if (_loggedOut)
        {
            Debug.LogWarning(string.Format("{0}.Load(), logged out, nothing read", ToString()));
            return;
        }

        PlayFabClientAPI.GetUserData(new GetUserDataRequest(),
            result => callback(result.Data ?? new Dictionary<string, UserDataRecord>()),
            playFabError => Debug.LogWarning(string.Format("{0}.Load(), {1}", ToString(), playFabError.ToString())));
    }

    /// <summary>
    /// The whole-number values whose keys start with prefix and end with suffix, keyed by the part
    /// between (e.g. "Booster.FireBallBoost" -> "FireBallBoost").
    /// </summary>
    private static Dictionary<string, int> Collect(Dictionary<string, UserDataRecord> data, string prefix, string suffix)
    {
        var values = new Dictionary<string, int>();
        int value;
        foreach (var pair in data)
        {
            if (pair.Key.Length >= prefix.Length + suffix.Length &&
                pair.Key.StartsWith(prefix, StringComparison.Ordinal) && pair.Key.EndsWith(suffix, StringComparison.Ordinal) &&
                pair.Value != null && int.TryParse(pair.Value.Value, out value))
            {
                values[pair.Key.Substring(prefix.Length, pair.Key.Length - prefix.Length - suffix.Length)] = value;
            }
        }
        return values;
    }
}
