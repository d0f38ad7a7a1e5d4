/*
 * Runs a 36-hour reward countdown whose remaining seconds are kept in InitScript.RestLifeTimer4
 * and shown on this Text as HH:MM:SS while RG_number is odd. On the first counting frame, and
 * again after a pause or re-enable, CheckPassedTime subtracts in one step the time elapsed since
 * the stored DateOfExit4; after that, Update subtracts each frame's deltaTime. When the countdown
 * runs out, checkRG_number moves RG_number to the next even value. If RewardGame is open, it is
 * hidden and resetLevels wipes the rewarded levels' progress.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public class RewardTimer : MonoBehaviour
{
    private Text text;

    /// <summary>
    /// 129600 seconds is 36 hours.
    /// </summary>
    float TotalTimeForRestLife = 129600;
    private static float TimeLeft;
    private bool startTimer;
    private DateTime templateTime;
    private int level;

    void Start()
    {
        text = GetComponent<Text>();
    }

    bool CheckPassedTime()
    {
        print(InitScriptName.InitScript.DateOfExit4);
        // An empty exit date, or one equal to the default DateTime's text, is replaced by the
        // current time, so the elapsed time comes out as zero.
        if (InitScriptName.InitScript.DateOfExit4 == "" ||
            InitScriptName.InitScript.DateOfExit4 == templateTime.ToString())
        {
            InitScriptName.InitScript.DateOfExit4 = DateTime.Now.ToString();
        }

        var lastConnectingTime = DateTime.Parse(InitScriptName.InitScript.DateOfExit4);
        var actualTime = DateTime.Now;
        // If the player was away longer than the whole period, the timer is zeroed and returning
        // false keeps startTimer off. The display then reads 00:00:00, and the expiry branch in
        // Update advances RG_number.
        if (actualTime.Subtract(lastConnectingTime).TotalSeconds > TotalTimeForRestLife)
        {
            InitScriptName.InitScript.RestLifeTimer4 = 0;
            return false;
        }
        var tick = (float)DateTime.Now.Subtract(lastConnectingTime).TotalSeconds;
        TimeCount(tick);
        return true;
    }

    void TimeCount(float tick)
    {
        // A zero or negative timer is refilled first, so a timer at 0 with 600 seconds away ends
        // up at 129000.
        if (InitScriptName.InitScript.RestLifeTimer4 <= 0) ResetTimer();

        InitScriptName.InitScript.RestLifeTimer4 -= tick;
       
        // This fires only while RG_number is odd. checkRG_number makes it even, so the expiry runs
        // once before ResetTimer refills the timer.
        if (InitScriptName.InitScript.RestLifeTimer4 <= 1 && PlayerPrefs.GetInt("RG_number") % 2 != 0)
        {
            checkRG_number();
            try
            {
                if(GameObject.Find("Canvas").transform.Find("RewardGame").gameObject.activeSelf)
                {
                    PlayerPrefs.SetInt("rewardNot", 0);
                    GameObject.Find("Canvas").transform.Find("RewardGame").gameObject.SetActive(false);
                    resetLevels();
                }
                ResetTimer();
            }
            catch(Exception)
            {
                throw;
            }       
        }
    }

    public void ResetTimer()
    {
        InitScriptName.InitScript.RestLifeTimer4 = TotalTimeForRestLife;
    }

    void Update()
    {
        if (!startTimer)
        {
            if (DateTime.Now.Subtract(DateTime.Now).Days == 0)
            {
                InitScriptName.InitScript.DateOfRestLife4 = DateTime.Now;
                if (PlayerPrefs.GetInt("RG_number") % 2 != 0 && CheckPassedTime())
                    startTimer = true;
            }
        }
        if (startTimer)
        { 
            TimeCount(Time.deltaTime);
        }
        if (gameObject.activeSelf == true)
        {
            if (PlayerPrefs.GetInt("RG_number") % 2 != 0)
            {
                // For example, 3725.4 seconds gives minutes 62, hours 1, seconds 5 and mins 2,
                // shown as 01:02:05.
                int minutes = Mathf.FloorToInt(InitScriptName.InitScript.RestLifeTimer4 / 60);
                int hours = Mathf.FloorToInt(minutes / 60f);
                int seconds = Mathf.FloorToInt(InitScriptName.InitScript.RestLifeTimer4 - minutes * 60);
                int mins = Mathf.FloorToInt(minutes - hours * 60);
                string niceTime = string.Format("{0:00}:{1:00}:{2:00}", hours, mins, seconds);
                text.enabled = true;
                text.text = niceTime;               
            }

            // The text is refreshed only while RG_number is odd, so once it turns even the text
            // stays 00:00:00 and this branch runs every frame. checkRG_number leaves even values
            // unchanged.
            if(text.text == "00:00:00")
            {
                try
                {
                    // RewardGame is closed here only outside the mapReward and game scenes.
                    if(SceneManager.GetActiveScene().name != "mapReward" && SceneManager.GetActiveScene().name != "game")
                    {
                        if(GameObject.Find("Canvas").transform.Find("RewardGame").gameObject.activeSelf)
                        {
                            PlayerPrefs.SetInt("rewardNot", 0);
                            GameObject.Find("Canvas").transform.Find("RewardGame").gameObject.SetActive(false);
                            resetLevels();
                        }
                    }
                    checkRG_number();
                }
                catch(Exception)
                {
                    throw;
                }
            }
        }
    }

    void resetLevels()
    {
        for(int i=1; i<=10; i++)
        {
            // The format pads the index to three digits, so 1 becomes R_Level.001.StarsCount.
            // Levels 1 to 10 are cleared.
            PlayerPrefs.SetInt(string.Format("R_Level.{0:000}.StarsCount", i), 0);
        }
        // Zeroing this sends RewardIconMove back to level 1 with no previous level.
        PlayerPrefs.SetInt("lastOpenedLevel_rewarded", 0);
    }

    void checkRG_number()
    {       
        // Each odd value from 1 to 53 moves to the next even number. Even values, and anything
        // outside that range, are left as they are.
        switch (PlayerPrefs.GetInt("RG_number"))
        {
            case 1:
                PlayerPrefs.SetInt("RG_number", 2);
                break;
            case 3:
                PlayerPrefs.SetInt("RG_number", 4);
                break;
            case 5:
                PlayerPrefs.SetInt("RG_number", 6);
                break;
            case 7:
                PlayerPrefs.SetInt("RG_number", 8);
                break;
            case 9:
                PlayerPrefs.SetInt("RG_number", 10);
                break;
            case 11:
                PlayerPrefs.SetInt("RG_number", 12);
                break;
            case 13:
                PlayerPrefs.SetInt("RG_number", 14);
                break;
            case 15:
                PlayerPrefs.SetInt("RG_number", 16);
                break;
            case 17:
                PlayerPrefs.SetInt("RG_number", 18);
                break;
            case 19:
                PlayerPrefs.SetInt("RG_number", 20);
                break;
            case 21:
                PlayerPrefs.SetInt("RG_number", 22);
                break;
            case 23:
                PlayerPrefs.SetInt("RG_number", 24);
                break;
            case 25:
                PlayerPrefs.SetInt("RG_number", 26);
                break;
            case 27:
                PlayerPrefs.SetInt("RG_number", 28);
                break;
            case 29:
                PlayerPrefs.SetInt("RG_number", 30);
                break;
            case 31:
                PlayerPrefs.SetInt("RG_number", 32);
                break;
            case 33:
                PlayerPrefs.SetInt("RG_number", 34);
                break;
            case 35:
                PlayerPrefs.SetInt("RG_number", 36);
                break;
            case 37:
                PlayerPrefs.SetInt("RG_number", 38);
                break;
            case 39:
                PlayerPrefs.SetInt("RG_number", 40);
                break;
            case 41:
                PlayerPrefs.SetInt("RG_number", 42);
                break;
            case 43:
                PlayerPrefs.SetInt("RG_number", 44);
                break;
            case 45:
                PlayerPrefs.SetInt("RG_number", 46);
                break;
            case 47:
                PlayerPrefs.SetInt("RG_number", 48);
                break;
            case 49:
                PlayerPrefs.SetInt("RG_number", 50);
                break;
            case 51:
                PlayerPrefs.SetInt("RG_number", 52);
                break;
            case 53:
                PlayerPrefs.SetInt("RG_number", 54);
                break;
            default:
                break;
        }
           
    }
    private void OnApplicationPause(bool pauseStatus)
    {
        // Pausing records the current time. Resuming clears startTimer, so the next Update catches
        // up on the paused span through CheckPassedTime.
        if (pauseStatus)
        {
            InitScriptName.InitScript.DateOfExit4 = DateTime.Now.ToString();
        }
        else
        {
            startTimer = false;
        }
    }

    void OnEnable()
    {
        // As with a resume, re-enabling makes Update recompute from DateOfExit4, which OnDisable
        // stores.
        startTimer = false;
    }

    void OnDisable()
    {
        InitScriptName.InitScript.DateOfExit4 = DateTime.Now.ToString();
    }
}
