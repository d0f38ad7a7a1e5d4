using System;
using System.Collections.Generic;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;

/// <summary>
/// The player's gems as the game's currency. A change goes to the local balance (pref "Gems") and
/// to PlayFab user data "Gems", where SaveAttempt keeps it too; GetBalance answers the server's
/// value (0 when none is stored) through its callback.
/// </summary>
public class NetworkCurrencyManager : ICurrencyManager
{
    private const string GEMS_KEY = "Gems";

    public void IncBalance(int amount)
    {
        SetBalance(PlayerPrefs.GetInt(GEMS_KEY) + amount);
    }

    public void DecBalance(int amount)
    {
        SetBalance(PlayerPrefs.GetInt(GEMS_KEY) - amount);
    }

    public void SetBalance(int newbalance)
    {
        PlayerPrefs.SetInt(GEMS_KEY, newbalance);
        PlayFabClientAPI.UpdateUserData(new UpdateUserDataRequest
        {
            Data = new Dictionary<string, string> { { GEMS_KEY, newbalance.ToString() } }
        }, result => Debug.Log(string.Format("{0}.SetBalance(), balance = {1}", ToString(), newbalance)),
            playFabError => Debug.LogWarning(string.Format("{0}.SetBalance(), {1}", ToString(), playFabError.ToString())));
    }

    public void GetBalance(Action<int> Callback)
    {
        PlayFabClientAPI.GetUserData(new GetUserDataRequest(), result =>
        {
            int balance = 0;
            if (result.Data != null && result.Data.ContainsKey(GEMS_KEY))
                int.TryParse(result.Data[GEMS_KEY].Value, out balance);
            Callback(balance);
        }, playFabError => Debug.LogWarning(string.Format("{0}.GetBalance(), {1}", ToString(), playFabError.ToString())));
    }
}
