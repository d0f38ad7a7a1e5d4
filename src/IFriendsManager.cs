/*
 * Contract for fetching friends, their map positions and a level's leaderboard, each result
 * delivered by callback.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public interface IFriendsManager
{
    void GetFriends(Action < Dictionary<string,string>> Callback);

    void PlaceFriendsPositionsOnMap(Action<Dictionary<string,int>> Callback);

    void GetLeadboardOnLevel(int LevelNumber, Action<List<LeadboardPlayerData>> Callback);

    void Logout();

}
