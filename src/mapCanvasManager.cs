/*
 * Sets up the level map screen when it loads, using saved PlayerPrefs values. It decides whether
 * to show the crown game button, the campaign button, the Cross2 object and the daily rewards
 * panel, and it moves the RG_number counter forward at milestone levels. Start copies
 * lastOpenedLevel into the level field, which CampaignButtonOpen and the threshold checks read, so
 * it must be set before they run. RG_number is shared with Update: an odd value makes Update show
 * the RewardGame object and an even value hides it. Start also arms the oneTime flag, which lets
 * Update rewrite RG_number once. All UI lookups go through an active object named Canvas.
 */
using System;
using Firebase.Analytics;
using UnityEngine;

/// <summary>
/// Unity calls Start once and Update every frame. The CrownGameButton, RewardGame,
/// RewardGameTutorial, Cross2 and DailyRewardsMap objects must be direct children of Canvas,
/// because GameObject.Find returns null when nothing matches and the chained calls would then
/// throw.
/// </summary>
public class mapCanvasManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in the Inspector; CampaignButtonOpen always calls SetActive on it, so leaving it
    /// unassigned throws during Start.
    /// </summary>
    public GameObject CampaignButton;

    /// <summary>
    /// Copy of the saved lastOpenedLevel taken in Start; Start and CampaignButtonOpen read it,
    /// while Update reads the preference directly instead.
    /// </summary>
    private int level;

    /// <summary>
    /// Set at the end of Start and cleared by Update after its single RG_number rewrite, so that
    /// rewrite happens at most once per Start.
    /// </summary>
    private bool oneTime;

    /// <summary>
    /// The steps run in this order: crown check, campaign button, the one-time FirstPlay table, the
    /// RG_number advance, then Cross2 and daily rewards.
    /// </summary>
    private void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh install sessionCount and
        // crownNumber are both 0 and the crown block is skipped.
        int sessionCount = PlayerPrefs.GetInt("Session");
        int crownNumber = PlayerPrefs.GetInt("crownNumber");
        // The crown button appears on every fifth session from the fifth on, or on any session
        // once crownNumber is at least 1. Example: Session 10 with crownNumber 0 passes (10 > 4
        // and 10 % 5 == 0); Session 7 passes only if crownNumber is already 1 or more.
        if ((sessionCount > 4 && sessionCount % 5 == 0) || crownNumber >= 1)
        {
            Debug.Log("crownnumberrrrr :" + PlayerPrefs.GetInt("crownNumber"));
            // Storing crownNumber as 1 the first time the session rule fires means every later
            // Start passes the condition, whatever the session count.
            if (crownNumber == 0)
            {
                PlayerPrefs.SetInt("crownNumber", 1);
                Debug.Log("5 in katıdır");
            }
            PlayerPrefs.SetInt("SessionCrown", 1);
            // Invoke finds openCrownTimer by its name string after a one second delay, so renaming
            // that method silently stops the button from appearing.
            Invoke("openCrownTimer", 1f);
        }
        Debug.Log("<color=green>session_crown :</color>" + PlayerPrefs.GetInt("SessionCrown"));
        Debug.Log("<color=red>crown_number :</color>" + PlayerPrefs.GetInt("crownNumber"));
        // Sets a static flag on StartUp every time the map loads.
        StartUp.FireBaseTunnel = true;
        // CampaignButtonOpen decides only from this field, so the field has to be read before that
        // call.
        level = PlayerPrefs.GetInt("lastOpenedLevel");
        CampaignButtonOpen();
        Debug.Log("FP" + PlayerPrefs.GetInt("FirstPlay"));
        // Runs only when FirstPlay is exactly 5. It sets FirstPlay to 6 afterwards even if no case
        // matched, so the block runs once.
        if (PlayerPrefs.GetInt("FirstPlay") == 5)
        {
            // At each milestone level, RG_number is forced to an odd value and RewardGameWarning
            // is cleared, whatever RG_number held before. Milestones come in groups of three
            // (140/170/200 up to 1300/1350/1400) and then in pairs (1450/1500 up to 3050/3100),
            // and each group takes the next odd number. For example, level 170 gives 3, level 1500
            // gives 21, and levels 40 and 100 give 1. Any other level leaves both keys untouched.
            switch (PlayerPrefs.GetInt("lastOpenedLevel"))
            {
                case 40:
                case 100:
                    PlayerPrefs.SetInt("RG_number", 1);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 140:
                case 170:
                case 200:
                    PlayerPrefs.SetInt("RG_number", 3);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 250:
                case 300:
                case 350:
                    PlayerPrefs.SetInt("RG_number", 5);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 400:
                case 450:
                case 500:
                    PlayerPrefs.SetInt("RG_number", 7);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 550:
                case 600:
                case 650:
                    PlayerPrefs.SetInt("RG_number", 9);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 700:
                case 750:
                case 800:
                    PlayerPrefs.SetInt("RG_number", 11);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 850:
                case 900:
                case 950:
                    PlayerPrefs.SetInt("RG_number", 13);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 1000:
                case 1050:
                case 1100:
                    PlayerPrefs.SetInt("RG_number", 15);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 1150:
                case 1200:
                case 1250:
                    PlayerPrefs.SetInt("RG_number", 17);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 1300:
                case 1350:
                case 1400:
                    PlayerPrefs.SetInt("RG_number", 19);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 1450:
                case 1500:
                    PlayerPrefs.SetInt("RG_number", 21);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 1550:
                case 1600:
                    PlayerPrefs.SetInt("RG_number", 23);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 1650:
                case 1700:
                    PlayerPrefs.SetInt("RG_number", 25);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 1750:
                case 1800:
                    PlayerPrefs.SetInt("RG_number", 27);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 1850:
                case 1900:
                    PlayerPrefs.SetInt("RG_number", 29);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 1950:
                case 2000:
                    PlayerPrefs.SetInt("RG_number", 31);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 2050:
                case 2100:
                    PlayerPrefs.SetInt("RG_number", 33);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 2150:
                case 2200:
                    PlayerPrefs.SetInt("RG_number", 35);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 2250:
                case 2300:
                    PlayerPrefs.SetInt("RG_number", 37);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 2350:
                case 2400:
                    PlayerPrefs.SetInt("RG_number", 39);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 2450:
                case 2500:
                    PlayerPrefs.SetInt("RG_number", 41);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 2550:
                case 2600:
                    PlayerPrefs.SetInt("RG_number", 43);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 2650:
                case 2700:
                    PlayerPrefs.SetInt("RG_number", 45);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 2750:
                case 2800:
                    PlayerPrefs.SetInt("RG_number", 47);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 2850:
                case 2900:
                    PlayerPrefs.SetInt("RG_number", 49);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 2950:
                case 3000:
                    PlayerPrefs.SetInt("RG_number", 51);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
                case 3050:
                case 3100:
                    PlayerPrefs.SetInt("RG_number", 53);
                    PlayerPrefs.SetInt("RewardGameWarning", 0);
                    break;
            }
            PlayerPrefs.SetInt("FirstPlay", 6);
        }
        level = PlayerPrefs.GetInt("lastOpenedLevel");
        // Lets Update apply its milestone rewrite once after this Start.
        oneTime = true;
        // Unlike the FirstPlay switch, this chain only advances RG_number from the even value just
        // below the group's odd number. At level 170 a stored 2 becomes 3, while a stored 3 or 4
        // is left alone. The odd result makes Update show RewardGame, and RewardGameWarning is
        // reset to 0 with it. The levels and values match the switch above and the one in Update,
        // so a change to one set needs the same change in the other two.
        if ((level == 40 && PlayerPrefs.GetInt("RG_number") == 0) || (level == 100 && PlayerPrefs.GetInt("RG_number") == 0))
        {
            PlayerPrefs.SetInt("RG_number", 1);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 140 && PlayerPrefs.GetInt("RG_number") == 2) || (level == 170 && PlayerPrefs.GetInt("RG_number") == 2) || (level == 200 && PlayerPrefs.GetInt("RG_number") == 2))
        {
            PlayerPrefs.SetInt("RG_number", 3);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 250 && PlayerPrefs.GetInt("RG_number") == 4) || (level == 300 && PlayerPrefs.GetInt("RG_number") == 4) || (level == 350 && PlayerPrefs.GetInt("RG_number") == 4))
        {
            PlayerPrefs.SetInt("RG_number", 5);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 400 && PlayerPrefs.GetInt("RG_number") == 6) || (level == 450 && PlayerPrefs.GetInt("RG_number") == 6) || (level == 500 && PlayerPrefs.GetInt("RG_number") == 6))
        {
            PlayerPrefs.SetInt("RG_number", 7);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 550 && PlayerPrefs.GetInt("RG_number") == 8) || (level == 600 && PlayerPrefs.GetInt("RG_number") == 8) || (level == 650 && PlayerPrefs.GetInt("RG_number") == 8))
        {
            PlayerPrefs.SetInt("RG_number", 9);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 700 && PlayerPrefs.GetInt("RG_number") == 10) || (level == 750 && PlayerPrefs.GetInt("RG_number") == 10) || (level == 800 && PlayerPrefs.GetInt("RG_number") == 10))
        {
            PlayerPrefs.SetInt("RG_number", 11);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 850 && PlayerPrefs.GetInt("RG_number") == 12) || (level == 900 && PlayerPrefs.GetInt("RG_number") == 12) || (level == 950 && PlayerPrefs.GetInt("RG_number") == 12))
        {
            PlayerPrefs.SetInt("RG_number", 13);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 1000 && PlayerPrefs.GetInt("RG_number") == 14) || (level == 1050 && PlayerPrefs.GetInt("RG_number") == 14) || (level == 1100 && PlayerPrefs.GetInt("RG_number") == 14))
        {
            PlayerPrefs.SetInt("RG_number", 15);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 1150 && PlayerPrefs.GetInt("RG_number") == 16) || (level == 1200 && PlayerPrefs.GetInt("RG_number") == 16) || (level == 1250 && PlayerPrefs.GetInt("RG_number") == 16))
        {
            PlayerPrefs.SetInt("RG_number", 17);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 1300 && PlayerPrefs.GetInt("RG_number") == 18) || (level == 1350 && PlayerPrefs.GetInt("RG_number") == 18) || (level == 1400 && PlayerPrefs.GetInt("RG_number") == 18))
        {
            PlayerPrefs.SetInt("RG_number", 19);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 1450 && PlayerPrefs.GetInt("RG_number") == 20) || (level == 1500 && PlayerPrefs.GetInt("RG_number") == 20))
        {
            PlayerPrefs.SetInt("RG_number", 21);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 1550 && PlayerPrefs.GetInt("RG_number") == 22) || (level == 1600 && PlayerPrefs.GetInt("RG_number") == 22))
        {
            PlayerPrefs.SetInt("RG_number", 23);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 1650 && PlayerPrefs.GetInt("RG_number") == 24) || (level == 1700 && PlayerPrefs.GetInt("RG_number") == 24))
        {
            PlayerPrefs.SetInt("RG_number", 25);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 1750 && PlayerPrefs.GetInt("RG_number") == 26) || (level == 1800 && PlayerPrefs.GetInt("RG_number") == 26))
        {
            PlayerPrefs.SetInt("RG_number", 27);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 1850 && PlayerPrefs.GetInt("RG_number") == 28) || (level == 1900 && PlayerPrefs.GetInt("RG_number") == 28))
        {
            PlayerPrefs.SetInt("RG_number", 29);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 1950 && PlayerPrefs.GetInt("RG_number") == 30) || (level == 2000 && PlayerPrefs.GetInt("RG_number") == 30))
        {
            PlayerPrefs.SetInt("RG_number", 31);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 2050 && PlayerPrefs.GetInt("RG_number") == 32) || (level == 2100 && PlayerPrefs.GetInt("RG_number") == 32))
        {
            PlayerPrefs.SetInt("RG_number", 33);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 2150 && PlayerPrefs.GetInt("RG_number") == 34) || (level == 2200 && PlayerPrefs.GetInt("RG_number") == 34))
        {
            PlayerPrefs.SetInt("RG_number", 35);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 2250 && PlayerPrefs.GetInt("RG_number") == 36) || (level == 2300 && PlayerPrefs.GetInt("RG_number") == 36))
        {
            PlayerPrefs.SetInt("RG_number", 37);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 2350 && PlayerPrefs.GetInt("RG_number") == 38) || (level == 2400 && PlayerPrefs.GetInt("RG_number") == 38))
        {
            PlayerPrefs.SetInt("RG_number", 39);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 2450 && PlayerPrefs.GetInt("RG_number") == 40) || (level == 2500 && PlayerPrefs.GetInt("RG_number") == 40))
        {
            PlayerPrefs.SetInt("RG_number", 41);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 2550 && PlayerPrefs.GetInt("RG_number") == 42) || (level == 2600 && PlayerPrefs.GetInt("RG_number") == 42))
        {
            PlayerPrefs.SetInt("RG_number", 43);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 2650 && PlayerPrefs.GetInt("RG_number") == 44) || (level == 2700 && PlayerPrefs.GetInt("RG_number") == 44))
        {
            PlayerPrefs.SetInt("RG_number", 45);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 2750 && PlayerPrefs.GetInt("RG_number") == 46) || (level == 2800 && PlayerPrefs.GetInt("RG_number") == 46))
        {
            PlayerPrefs.SetInt("RG_number", 47);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 2850 && PlayerPrefs.GetInt("RG_number") == 48) || (level == 2900 && PlayerPrefs.GetInt("RG_number") == 48))
        {
            PlayerPrefs.SetInt("RG_number", 49);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 2950 && PlayerPrefs.GetInt("RG_number") == 50) || (level == 3000 && PlayerPrefs.GetInt("RG_number") == 50))
        {
            PlayerPrefs.SetInt("RG_number", 51);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        else if ((level == 3050 && PlayerPrefs.GetInt("RG_number") == 52) || (level == 3100 && PlayerPrefs.GetInt("RG_number") == 52))
        {
            PlayerPrefs.SetInt("RG_number", 53);
            PlayerPrefs.SetInt("RewardGameWarning", 0);
        }
        // Random.Range with int arguments excludes the upper bound, so it returns 0 or 1. From
        // level 30 on, Cross2 is switched on in about half of the loads, and on a 0 roll its
        // current state is kept. Below level 30 it is always switched off.
        if (level >= 30)
        {
            if (UnityEngine.Random.Range(0, 2) == 1)
            {
                // Transform.Find also finds inactive children, which is how Cross2 can be located
                // while hidden; GameObject.Find only returns active objects, so Canvas itself must
                // be active.
                if (!GameObject.Find("Canvas").transform.Find("Cross2").gameObject.activeSelf)
                {
                    GameObject.Find("Canvas").transform.Find("Cross2").gameObject.SetActive(true);
                }
                Debug.LogError("Cros2 var");
            }
        }
        else
        {
            if (GameObject.Find("Canvas").transform.Find("Cross2").gameObject.activeSelf)
            {
                GameObject.Find("Canvas").transform.Find("Cross2").gameObject.SetActive(false);
            }
            Debug.LogError("Cros2 yok");
        }
        // From level 14 on, the daily rewards are checked before their map panel is shown. Below
        // that, the panel is hidden and CheckRewards is not called.
        if (level >= 14)
        {
            DailyRewards.instance.CheckRewards();
            if (!GameObject.Find("Canvas").transform.Find("DailyRewardsMap").gameObject.activeSelf)
            {
                GameObject.Find("Canvas").transform.Find("DailyRewardsMap").gameObject.SetActive(true);
            }
        }
        else if (GameObject.Find("Canvas").transform.Find("DailyRewardsMap").gameObject.activeSelf)
        {
            GameObject.Find("Canvas").transform.Find("DailyRewardsMap").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Target of the delayed Invoke in Start. It only switches CrownGameButton on, never off.
    /// </summary>
    public void openCrownTimer()
    {
        GameObject.Find("Canvas").transform.Find("CrownGameButton").gameObject.SetActive(true);
    }

    /// <summary>
    /// Shows CampaignButton when level falls inside one of the inclusive windows below and hides it
    /// otherwise; the first matching window returns early. Example: level 95 lies in 90 to 100 and
    /// shows the button, while level 101 matches nothing and reaches the final SetActive(false).
    /// </summary>
    private void CampaignButtonOpen()
    {
        // The windows do not overlap and are checked in ascending order, so the order only changes
        // how many tests run before a match.
        if (level >= 12 && level <= 15)
        {
            CampaignButton.gameObject.SetActive(true);
            return;
        }
        if (level >= 90 && level <= 100)
        {
            CampaignButton.gameObject.SetActive(true);
            return;
        }
        if (level >= 160 && level <= 165)
        {
            CampaignButton.gameObject.SetActive(true);
            return;
        }
        if (level >= 300 && level <= 310)
        {
            CampaignButton.gameObject.SetActive(true);
            return;
        }
        if (level >= 410 && level <= 420)
        {
            CampaignButton.gameObject.SetActive(true);
            return;
        }
        if (level >= 570 && level <= 580)
        {
            CampaignButton.gameObject.SetActive(true);
            return;
        }
        if (level >= 710 && level <= 720)
        {
            CampaignButton.gameObject.SetActive(true);
            return;
        }
        if (level >= 920 && level <= 930)
        {
            CampaignButton.gameObject.SetActive(true);
            return;
        }
        if (level >= 1150 && level <= 1160)
        {
            CampaignButton.gameObject.SetActive(true);
            return;
        }
        if (level >= 1410 && level <= 1420)
        {
            CampaignButton.gameObject.SetActive(true);
            return;
        }
        if (level >= 1710 && level <= 1720)
        {
            CampaignButton.gameObject.SetActive(true);
            return;
        }
        if (level >= 2010 && level <= 2020)
        {
            CampaignButton.gameObject.SetActive(true);
            return;
        }
        if (level >= 2310 && level <= 2320)
        {
            CampaignButton.gameObject.SetActive(true);
            return;
        }
        if (level >= 2610 && level <= 2620)
        {
            CampaignButton.gameObject.SetActive(true);
            return;
        }
        if (level >= 2910 && level <= 2920)
        {
            CampaignButton.gameObject.SetActive(true);
            return;
        }
        if (level >= 3210 && level <= 3220)
        {
            CampaignButton.gameObject.SetActive(true);
            return;
        }
        // Reached only when no window matched, which includes every level below 12 and above 3220.
        CampaignButton.gameObject.SetActive(false);
    }

    /// <summary>
    /// Sets the static InitScript.RestLifeTimer4 to 21600 * 6, which evaluates to 129600.
    /// </summary>
    private void restTimer()
    {
        InitScriptName.InitScript.RestLifeTimer4 = 21600 * 6;
    }

    /// <summary>
    /// Runs every frame and keeps RewardGame in step with whether RG_number is odd or even. An odd
    /// value shows it unless RewardGame or RewardGameTutorial is already active, and an even value
    /// hides it. So while the tutorial object is active, an odd value does not bring RewardGame up.
    /// </summary>
    private void Update()
    {
        if (PlayerPrefs.GetInt("RG_number") % 2 != 0)
        {
            if (!GameObject.Find("Canvas").transform.Find("RewardGame").gameObject.activeSelf && !GameObject.Find("Canvas").transform.Find("RewardGameTutorial").gameObject.activeSelf)
            {
                GameObject.Find("Canvas").transform.Find("RewardGame").gameObject.SetActive(true);
            }
        }
        else if (GameObject.Find("Canvas").transform.Find("RewardGame").gameObject.activeSelf)
        {
            GameObject.Find("Canvas").transform.Find("RewardGame").gameObject.SetActive(false);
        }
        // On the first frame after Start that finds RewardGame active, the milestone table is
        // applied again from the stored lastOpenedLevel. This overwrites RG_number with that
        // level's odd value but leaves RewardGameWarning alone, and oneTime is then cleared. If
        // RewardGame never becomes active, oneTime stays set and the check repeats every frame.
        if (GameObject.Find("Canvas").transform.Find("RewardGame").gameObject.activeSelf && oneTime)
        {
            // Same table as the FirstPlay switch in Start; for example, level 2000 sets 31. The
            // value is odd, so RewardGame stays shown on the next frame.
            switch (PlayerPrefs.GetInt("lastOpenedLevel"))
            {
                case 40:
                case 100:
                    PlayerPrefs.SetInt("RG_number", 1);
                    break;
                case 140:
                case 170:
                case 200:
                    PlayerPrefs.SetInt("RG_number", 3);
                    break;
                case 250:
                case 300:
                case 350:
                    PlayerPrefs.SetInt("RG_number", 5);
                    break;
                case 400:
                case 450:
                case 500:
                    PlayerPrefs.SetInt("RG_number", 7);
                    break;
                case 550:
                case 600:
                case 650:
                    PlayerPrefs.SetInt("RG_number", 9);
                    break;
                case 700:
                case 750:
                case 800:
                    PlayerPrefs.SetInt("RG_number", 11);
                    break;
                case 850:
                case 900:
                case 950:
                    PlayerPrefs.SetInt("RG_number", 13);
                    break;
                case 1000:
                case 1050:
                case 1100:
                    PlayerPrefs.SetInt("RG_number", 15);
                    break;
                case 1150:
                case 1200:
                case 1250:
                    PlayerPrefs.SetInt("RG_number", 17);
                    break;
                case 1300:
                case 1350:
                case 1400:
                    PlayerPrefs.SetInt("RG_number", 19);
                    break;
                case 1450:
                case 1500:
                    PlayerPrefs.SetInt("RG_number", 21);
                    break;
                case 1550:
                case 1600:
                    PlayerPrefs.SetInt("RG_number", 23);
                    break;
                case 1650:
                case 1700:
                    PlayerPrefs.SetInt("RG_number", 25);
                    break;
                case 1750:
                case 1800:
                    PlayerPrefs.SetInt("RG_number", 27);
                    break;
                case 1850:
                case 1900:
                    PlayerPrefs.SetInt("RG_number", 29);
                    break;
                case 1950:
                case 2000:
                    PlayerPrefs.SetInt("RG_number", 31);
                    break;
                case 2050:
                case 2100:
                    PlayerPrefs.SetInt("RG_number", 33);
                    break;
                case 2150:
                case 2200:
                    PlayerPrefs.SetInt("RG_number", 35);
                    break;
                case 2250:
                case 2300:
                    PlayerPrefs.SetInt("RG_number", 37);
                    break;
                case 2350:
                case 2400:
                    PlayerPrefs.SetInt("RG_number", 39);
                    break;
                case 2450:
                case 2500:
                    PlayerPrefs.SetInt("RG_number", 41);
                    break;
                case 2550:
                case 2600:
                    PlayerPrefs.SetInt("RG_number", 43);
                    break;
                case 2650:
                case 2700:
                    PlayerPrefs.SetInt("RG_number", 45);
                    break;
                case 2750:
                case 2800:
                    PlayerPrefs.SetInt("RG_number", 47);
                    break;
                case 2850:
                case 2900:
                    PlayerPrefs.SetInt("RG_number", 49);
                    break;
                case 2950:
                case 3000:
                    PlayerPrefs.SetInt("RG_number", 51);
                    break;
                case 3050:
                case 3100:
                    PlayerPrefs.SetInt("RG_number", 53);
                    break;
            }
            oneTime = false;
        }
    }
}
