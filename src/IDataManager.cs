/*
 * Contract for saving and loading player progress, stars, boosters and map mini-game data; reads
 * return through callbacks.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


public interface IDataManager

{
    void SetPlayerScore(int level, int score);

    void SetPlayerLevel(int level);

    void GetPlayerLevel(System.Action<int> Callback);

    void GetPlayerScore(System.Action<int> Callback);

    /// <summary>
    /// Note the order: stars first, then level, unlike SetPlayerScore.
    /// </summary>
    void SetStars(int Stars, int Level);

    void GetStars(Action<Dictionary<string, int>> Callback);

    void SetBoosterData(Dictionary<string, string> dic);

    void GetBoosterData(Action<Dictionary<string, int>> Callback);

    void SetMapMiniGame(Dictionary<string, string> dic);

    void GetMapMiniGame(Action<Dictionary<string, int>> Callback);

    void Logout();



}
