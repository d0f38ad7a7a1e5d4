using System;
using InitScriptName;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The reward game's end screen (Canvas/RewardMenuGift on "mapReward", shown after its 10th level).
/// Its claim button grants the gifts RewardGifts shows for this reward game; once they have flown
/// in, GoToMap ends this reward game and goes back to the main map.
/// </summary>
public class RewardManager : MonoBehaviour
{
    // The gifts of each reward game, RG_number 1, 3, ... 53 in turn: unlimited-life hours, colour
    // balls and fire balls.
    static readonly int[] hours = { 24, 12, 10, 10, 4, 10, 6, 12, 10, 8, 10, 8, 6, 10, 8, 0, 8, 8, 8, 6, 4, 10, 10, 10, 8, 6, 0 };
    static readonly int[] colorBalls = { 0, 0, 0, 1, 2, 0, 0, 0, 0, 0, 2, 0, 3, 0, 3, 2, 0, 0, 0, 0, 2, 0, 1, 2, 0, 0, 2 };
    static readonly int[] fireBalls = { 0, 1, 2, 0, 0, 1, 2, 1, 2, 2, 0, 2, 0, 3, 0, 3, 2, 2, 2, 2, 0, 3, 0, 0, 3, 2, 3 };
    // InOutManager's life codes 98..106 stand for these hours.
    static readonly int[] lifeCodeHours = { 1, 2, 4, 6, 8, 12, 24, 3, 10 };
    bool claimed;

    /// <summary>
    /// The claim button: the gifts are granted and saved, then InOutManager flies them in
    /// (rewardedGameWin), which ends with GoToMap.
    /// </summary>
    public void Claim()
    {
        if (claimed) return;
        claimed = true;
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        int step = (PlayerPrefs.GetInt("RG_number") - 1) / 2;
        if (hours[step] > 0)
        {
            if (InitScript.Instance.LifesUnlimited == 0)
            {
                InitScript.Instance.LifesUnlimitedOpen(hours[step]);
                InitScript.Instance.LifesObjectChange();
            }
            else
                InitScript.Instance.LifesUnlimitedAdd(hours[step]);
        }
        PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + colorBalls[step]);
        PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + fireBalls[step]);
        PlayerPrefs.Save();
        InitScript.Instance.ColorBallBoost = PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString());
        InitScript.Instance.FireBallBoost = PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString());
        int life = hours[step] > 0 ? 98 + Array.IndexOf(lifeCodeHours, hours[step]) : 0;
        InOutManager.instance.StartCoroutine(InOutManager.instance.rewardedGameWin(0, life, fireBalls[step], colorBalls[step]));
    }

    public void GoToMap()
    {
        // The reward levels start again empty at the next reward game.
        for (int i = 1; i <= 10; i++)
            PlayerPrefs.SetInt(LevelsMap.StarsKey(i, true), 0);
        PlayerPrefs.SetInt("lastOpenedLevel_rewarded", 0);
        // An odd RG_number is a reward game going on; the even number after it, one that is over.
        if (PlayerPrefs.GetInt("RG_number") % 2 != 0)
            PlayerPrefs.SetInt("RG_number", PlayerPrefs.GetInt("RG_number") + 1);
        PlayerPrefs.SetInt("RewadLevels", 0);
        PlayerPrefs.Save();
        SceneManager.LoadScene(PlayerPrefs.GetInt("lastOpenedLevel") < 1000 ? "map" : "map2");
    }
}
