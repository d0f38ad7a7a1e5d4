using System;
using InitScriptName;
using UnityEngine;

/// <summary>
/// The daily lucky wheel's reward clock and prizes (DailyRewardsInterface is its panel). A reward
/// is available at first and then again from 00:59 of the day after the last claim, when the
/// panel's countdown ends; the day's spin count "AdsDailyReward" starts again from 0 then, and the
/// day's first spin is free again ("FirstDailyReward" 0). The last claim's time is saved as
/// "LastRewardTime".
/// </summary>
public class DailyRewards : MonoBehaviour
{
    public static DailyRewards instance;

    /// <summary>The mark on the map's wheel button that a reward is waiting.</summary>
    public GameObject Warning;
    /// <summary>1 while the day's reward can be claimed, else 0.</summary>
    public int availableReward;
    public DateTime lastRewardTime;
    /// <summary>Now, for the panel's countdown.</summary>
    public DateTime timer { get { return DateTime.Now; } }

    void Awake()
    {
        instance = this;
    }

    public void CheckRewards()
    {
        string lastClaim = PlayerPrefs.GetString("LastRewardTime");
        if (lastClaim == "")
        {
            availableReward = 1;
        }
        else
        {
            lastRewardTime = DateTime.Parse(lastClaim);
            DateTime nextRewardTime = lastRewardTime.Add(new TimeSpan(24 - lastRewardTime.Hour, 59 - lastRewardTime.Minute, 0));
            availableReward = timer >= nextRewardTime ? 1 : 0;
        }

        // A new day's reward: the day's spins are counted again from 0, the first one free.
        if (availableReward > 0 && PlayerPrefs.GetInt("AdsDailyReward") != 0)
        {
            PlayerPrefs.SetInt("AdsDailyReward", 0);
            PlayerPrefs.SetInt("FirstDailyReward", 0);
            PlayerPrefs.Save();
        }
        Warning.SetActive(availableReward > 0);
    }

    /// <summary>
    /// Gives the wheel's prize (0: 4 gems, 3: 6 gems, 1 and 5: a fire ball, 2 and 4: a colour ball)
    /// and starts the wait for the next day's reward.
    /// </summary>
    public void ClaimPrize(int award)
    {
        switch (award)
        {
            case 0:
                InitScript.Instance.AddGems(4);
                break;
            case 3:
                InitScript.Instance.AddGems(6);
                break;
            case 1:
            case 5:
                AddBoost(BoostType.FireBallBoost);
                break;
            case 2:
            case 4:
                AddBoost(BoostType.ColorBallBoost);
                break;
        }
        lastRewardTime = DateTime.Now;
        PlayerPrefs.SetString("LastRewardTime", lastRewardTime.ToString());
        PlayerPrefs.Save();
        CheckRewards();
    }

    void AddBoost(BoostType boostType)
    {
        PlayerPrefs.SetInt(boostType.ToString(), PlayerPrefs.GetInt(boostType.ToString()) + 1);
        PlayerPrefs.Save();
        InitScript.Instance.ReloadBoosts();
    }
}
