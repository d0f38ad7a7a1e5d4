using System;
using System.Collections.Generic;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;

/// <summary>
/// The player's friends and where they stand. Friends come from the PlayFab friends list (their
/// Facebook ids and names). Map positions and a level's leaderboard come from user data, and the
/// server lets this client read the signed-in player's own data only, so the player is the one
/// entry that has them; friends without readable data are left out. Answers come through the
/// callbacks once the server has answered.
/// </summary>
public class NetworkFriendsManager : IFriendsManager
{
    private Dictionary<string, string> _friends;

    public void GetFriends(Action<Dictionary<string, string>> Callback)
    {
        // Facebook id to full name, asked of the server once per login.
        if (_friends != null)
        {
            Callback(_friends);
            return;
        }

        PlayFabClientAPI.GetFriendsList(new GetFriendsListRequest(), result =>
        {
            _friends = new Dictionary<string, string>();
            foreach (var friendInfo in result.Friends ?? new List<FriendInfo>())
            {
                if (friendInfo != null && friendInfo.FacebookInfo != null && !string.IsNullOrEmpty(friendInfo.FacebookInfo.FacebookId))
                    _friends[friendInfo.FacebookInfo.FacebookId] = friendInfo.FacebookInfo.FullName;
            }
            Callback(_friends);
        }, playFabError => Debug.LogWarning(string.Format("{0}.GetFriends(), {1}", ToString(), playFabError.ToString())));
    }

    public void PlaceFriendsPositionsOnMap(Action<Dictionary<string, int>> Callback)
    {
        // Facebook id to the level that player is on.
        NetworkManager.dataManager.GetPlayerLevel(level =>
            Callback(new Dictionary<string, int> { { NetworkManager.facebookUserID ?? "", level } }));
    }

    public void GetLeadboardOnLevel(int LevelNumber, Action<List<LeadboardPlayerData>> Callback)
    {
        PlayFabClientAPI.GetUserData(new GetUserDataRequest(), result =>
        {
            var data = result.Data ?? new Dictionary<string, UserDataRecord>();
            var player = new LeadboardPlayerData
            {
                Name = data.ContainsKey(NetworkManager.PLAYER_NAME_KEY) ? data[NetworkManager.PLAYER_NAME_KEY].Value : "",
                FacebookID = NetworkManager.facebookUserID,
                userID = NetworkManager.UserID,
                position = 1
            };
            string scoreKey = NetworkDataManager.SCORE_KEY_PREFIX + LevelNumber;
            string starsKey = string.Format(AccountManager.PLAYER_STAR_COUNT_KEY_FORMAT, LevelNumber);
            if (data.ContainsKey(scoreKey))
                int.TryParse(data[scoreKey].Value, out player.score);
            if (data.ContainsKey(starsKey))
                int.TryParse(data[starsKey].Value, out player.stars);
            Callback(new List<LeadboardPlayerData> { player });
        }, playFabError => Debug.LogWarning(string.Format("{0}.GetLeadboardOnLevel(), {1}", ToString(), playFabError.ToString())));
    }

    public void Logout()
    {
        // The next player's friends are asked for afresh.
        _friends = null;
    }
}
