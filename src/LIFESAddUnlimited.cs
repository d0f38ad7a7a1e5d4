/*
 * Runs a countdown for a timed unlimited-lives period and shows it as hh:mm:ss on a Text
 * component. LifeTime takes the period length from PlayerPrefs. It uses either a stored total in
 * seconds or an hour count converted to seconds. When counting is not running, each Update with
 * unlimited lives on reloads that length and calls CheckPassedTime. That method deducts the gap
 * since the shared stamp InitScript.DateOfExit3 from the shared InitScript.RestLifeTimer3, and
 * TimeCount then deducts frame time. Whichever path uses up the time clears the unlimited flag and
 * its PlayerPrefs keys, calls Restore5Lifes and swaps the Canvas icons. The object's name chooses
 * which display branch runs.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using InitScriptName;

public class LIFESAddUnlimited : MonoBehaviour
{
    public static LIFESAddUnlimited Instance;
    private Text text;
    /// <summary>
    /// Length of the unlimited period in seconds, shared by every instance; TimeCount reloads the
    /// countdown from it.
    /// </summary>
    public static float TotalTimeForRestLife;
    /// <summary>
    /// True while the per-frame countdown runs; cleared on enable and on resume so the next Update
    /// first catches up on time spent away.
    /// </summary>
    private bool startTimer2;
    /// <summary>
    /// Never assigned, so it holds default(DateTime); a stamp equal to its string form is treated
    /// like an empty one.
    /// </summary>
    System.DateTime templateTime;//шаблонное вермя
    public float TotalTimeForRestLifeHours;
    public float TotalTimeForRestLifeMin;
    public float TotalTimeForRestLifeSec;

    public int UnlimitedLifeTime;

    void Start()
    {
        text = GetComponent<Text>();
    }

    /// <summary>
    /// A positive stored total is used as is. A zero total with an hour count of 1, 2, 3, 4, 6, 8,
    /// 10, 12 or 24 becomes hours times 3600, so 6 gives 21600 seconds. Any other hour count leaves
    /// the total at 0, and a negative stored total is kept as read. The computed value stays in the
    /// static field; this class writes the key only with 0.
    /// </summary>
    public void LifeTime()
    {
        UnlimitedLifeTime = PlayerPrefs.GetInt("UnlimitedLifeTime");

        TotalTimeForRestLife = PlayerPrefs.GetFloat("TotalTimeForRestLife");
        if (TotalTimeForRestLife > 0)
        {
            TotalTimeForRestLife = PlayerPrefs.GetFloat("TotalTimeForRestLife");
        }
        else if (TotalTimeForRestLife == 0)
        {
            switch (UnlimitedLifeTime)
            {
                case 1:
                    TotalTimeForRestLifeHours = 1;
                    TotalTimeForRestLifeMin = 0;
                    TotalTimeForRestLifeSec = 0;
                    TotalTimeForRestLife = ((TotalTimeForRestLifeHours * 60) * 60) + TotalTimeForRestLifeMin * 60 + TotalTimeForRestLifeSec;
                    break;
                case 2:
                    TotalTimeForRestLifeHours = 2;
                    TotalTimeForRestLifeMin = 0;
                    TotalTimeForRestLifeSec = 0;
                    TotalTimeForRestLife = ((TotalTimeForRestLifeHours * 60) * 60) + TotalTimeForRestLifeMin * 60 + TotalTimeForRestLifeSec;
                    break;

                case 3:
                    TotalTimeForRestLifeHours = 3;
                    TotalTimeForRestLifeMin = 0;
                    TotalTimeForRestLifeSec = 0;
                    TotalTimeForRestLife = ((TotalTimeForRestLifeHours * 60) * 60) + TotalTimeForRestLifeMin * 60 + TotalTimeForRestLifeSec;
                    break;

                case 4:
                    TotalTimeForRestLifeHours = 4;
                    TotalTimeForRestLifeMin = 0;
                    TotalTimeForRestLifeSec = 0;
                    TotalTimeForRestLife = ((TotalTimeForRestLifeHours * 60) * 60) + TotalTimeForRestLifeMin * 60 + TotalTimeForRestLifeSec;
                    break;

                case 6:
                    TotalTimeForRestLifeHours = 6;
                    TotalTimeForRestLifeMin = 0;
                    TotalTimeForRestLifeSec = 0;
                    TotalTimeForRestLife = ((TotalTimeForRestLifeHours * 60) * 60) + TotalTimeForRestLifeMin * 60 + TotalTimeForRestLifeSec;
                    break;

                case 8:
                    TotalTimeForRestLifeHours = 8;
                    TotalTimeForRestLifeMin = 0;
                    TotalTimeForRestLifeSec = 0;
                    TotalTimeForRestLife = ((TotalTimeForRestLifeHours * 60) * 60) + TotalTimeForRestLifeMin * 60 + TotalTimeForRestLifeSec;
                    break;

                case 10:
                    TotalTimeForRestLifeHours = 10;
                    TotalTimeForRestLifeMin = 0;
                    TotalTimeForRestLifeSec = 0;
                    TotalTimeForRestLife = ((TotalTimeForRestLifeHours * 60) * 60) + TotalTimeForRestLifeMin * 60 + TotalTimeForRestLifeSec;
                    break;

                case 12:
                    TotalTimeForRestLifeHours = 12;
                    TotalTimeForRestLifeMin = 0;
                    TotalTimeForRestLifeSec = 0;
                    TotalTimeForRestLife = ((TotalTimeForRestLifeHours * 60) * 60) + TotalTimeForRestLifeMin * 60 + TotalTimeForRestLifeSec;
                    break;

                case 24:
                    TotalTimeForRestLifeHours = 24;
                    TotalTimeForRestLifeMin = 0;
                    TotalTimeForRestLifeSec = 0;
                    TotalTimeForRestLife = ((TotalTimeForRestLifeHours * 60) * 60) + TotalTimeForRestLifeMin * 60 + TotalTimeForRestLifeSec;
                    break;
            }
        }



    }

    /// <summary>
    /// Returns false and ends the unlimited lives at once when the gap since the last stamp exceeds
    /// the whole period; otherwise it hands the gap to TimeCount and returns true, which lets
    /// Update start the per-frame count.
    /// </summary>
    private bool CheckPassedTime()
    {
        System.DateTime intoTime;
        // An empty or default stamp is replaced by now, giving a gap of zero. The stamp is written
        // with ToString and read back with Parse, both in the current culture, so it keeps whole
        // seconds only.
        if (InitScript.DateOfExit3 != "" && InitScript.DateOfExit3 != templateTime.ToString())
        {
            intoTime = System.DateTime.Parse(InitScript.DateOfExit3);
        }
        else
        {
            InitScript.DateOfExit3 = System.DateTime.Now.ToString();
            intoTime = System.DateTime.Parse(InitScript.DateOfExit3);
        }
        System.DateTime exitTime = System.DateTime.Now;

        // The gap is compared with the full period, not with what is left: with a 3600 s period,
        // 4000 s away ends it here, while 600 s away goes to TimeCount and takes 600 s off the
        // running timer.
        if ((exitTime.Subtract(intoTime).TotalSeconds > TotalTimeForRestLife))
        {
            UnlimitedLifeTime = 0;
            TotalTimeForRestLife = 0;
            PlayerPrefs.SetFloat("TotalTimeForRestLife", TotalTimeForRestLife);
            InitScript.Instance.Restore5Lifes();


            InitScript.DateOfExit3 = System.DateTime.Now.ToString();
            InitScript.Instance.LifesUnlimited = 0;
            PlayerPrefs.SetInt("UnlimitedLifeTime", 0);
            PlayerPrefs.SetInt("UnlimitedLifeTime_Not", 0);
            // Outside the menu and game scenes the Lifes icon replaces LifesUnlimited; in game
            // LifesUnlimited is only hidden; in menu no icon changes.
            if (SceneManager.GetActiveScene().name != "menu")
            {
                if (SceneManager.GetActiveScene().name != "game")
                {
                    GameObject.Find("Canvas").transform.Find("LifesUnlimited").gameObject.SetActive(false);
                    GameObject.Find("Canvas").transform.Find("Lifes").gameObject.SetActive(true);
                }
            }

            if (SceneManager.GetActiveScene().name == "game")
            {
                GameObject.Find("Canvas").transform.Find("LifesUnlimited").gameObject.SetActive(false);
            }

            InitScript.RestLifeTimer3 = 0;
            PlayerPrefs.Save();

            return false;
        }

        print(exitTime.Subtract(intoTime).TotalSeconds);

        TimeCount((float)exitTime.Subtract(intoTime).TotalSeconds);

        return true;
    }

    /// <summary>
    /// A countdown at or below zero is first loaded with the full period, so with 7200 s and a tick
    /// of 600 it goes 0, 7200, 6600. With a period of 0 the reload gives 0, and any positive tick
    /// ends the unlimited lives at once.
    /// </summary>
    private void TimeCount(float tick)
    {
        if (InitScript.RestLifeTimer3 <= 0)
        {
            ResetTimer();
        }

        InitScript.RestLifeTimer3 -= tick;

        // Stopping at one second, with Update calling this before formatting, keeps this
        // component's clock from showing 00:00:00. The flag check runs the cleanup once per
        // period.
        if (InitScript.RestLifeTimer3 <= 1 && InitScript.Instance.LifesUnlimited == 1)
        {
            InitScript.Instance.LifesUnlimited = 0;

            PlayerPrefs.SetInt("UnlimitedLifeTime", 0);
            PlayerPrefs.SetInt("UnlimitedLifeTime_Not", 0);
            TotalTimeForRestLife = 0;
            PlayerPrefs.SetFloat("TotalTimeForRestLife", TotalTimeForRestLife);
            PlayerPrefs.Save();

            if (SceneManager.GetActiveScene().name != "menu")
            {
                if (SceneManager.GetActiveScene().name != "game")
                {
                    GameObject.Find("Canvas").transform.Find("LifesUnlimited").gameObject.SetActive(false);
                    GameObject.Find("Canvas").transform.Find("Lifes").gameObject.SetActive(true);
                }
            }

            if (SceneManager.GetActiveScene().name == "game")
            {
                GameObject.Find("Canvas").transform.Find("LifesUnlimited").gameObject.SetActive(false);
            }

            InitScript.RestLifeTimer3 = 0;
            InitScript.Instance.Restore5Lifes();
        }
    }

    private void ResetTimer()
    {
        InitScript.RestLifeTimer3 = TotalTimeForRestLife;
    }


    void Update()
    {
        // While this timer is shown and counting, the exit stamp follows the clock every frame. Not
        // before the elapsed check below, which first deducts the gap since the last stamp.
        if (gameObject.name == "LifesTimerUnlimited" && gameObject.activeSelf && startTimer2)
        {
            InitScript.DateOfExit3 = System.DateTime.Now.ToString();
        }

        if (!startTimer2)
        {
            if (System.DateTime.Now.Subtract(System.DateTime.Now).Days == 0)
            {
               
                


                InitScript.DateOfRestLife3 = System.DateTime.Now;

                // If CheckPassedTime ends the period, startTimer2 stays false and later frames
                // skip this block because the flag is now 0.
                if (InitScript.Instance.LifesUnlimited == 1)
                {
                    LifeTime();
                    if (CheckPassedTime())
                    {
                        startTimer2 = true;
                    }
                }
            }
        }


        if (startTimer2)
        {
            // Time.deltaTime is scaled, so a time scale of 0 holds the countdown still.
            TimeCount(Time.deltaTime);
        }
       
        if (gameObject.name == "LifesTimer")
        {
            if(gameObject.activeSelf)
            {
                if (InitScript.Instance.LifesUnlimited == 1)
                {
                    // 3725 s gives hours 1, minutes floor(125 / 60) = 2 and seconds 3725 - 3600 -
                    // 120 = 5, shown as 01:02:05.
                    int hours = Mathf.FloorToInt(InitScript.RestLifeTimer3 / 3600);
                    int minutes = Mathf.FloorToInt((InitScript.RestLifeTimer3 - (hours * 3600)) / 60);
                    int seconds = (Mathf.FloorToInt(InitScript.RestLifeTimer3 - (hours * 3600) - (minutes * 60)));




                    text.enabled = true;
                    text.text = string.Format("{0:00}:{1:00}:{2:00}", hours, minutes, seconds);



                }
                else
                {
                    text.text = "Full";
                }
            }
        }
        else if (gameObject.name == "LifesTimerUnlimited")
        {

            if (gameObject.activeSelf)
            {
                

                InitScript.DateOfExit3 = System.DateTime.Now.ToString();
                if (InitScript.Instance.LifesUnlimited == 1)
                {

                    
                    int hours = Mathf.FloorToInt(InitScript.RestLifeTimer3 / 3600);
                    int minutes = Mathf.FloorToInt((InitScript.RestLifeTimer3 - (hours * 3600)) / 60);
                    int seconds = (Mathf.FloorToInt(InitScript.RestLifeTimer3 - (hours * 3600) - (minutes * 60)));




                    text.enabled = true;
                    text.text = string.Format("{0:00}:{1:00}:{2:00}", hours, minutes, seconds);



                }
                else
                {
                    // After the period ends, the icons are swapped in the first of MenuComplete,
                    // MenuGameOver and MenuPreGameOver that is active, one panel per frame.
                    text.text = "";
                    if (GameObject.Find("Canvas").transform.Find("MenuComplete").gameObject.activeSelf)
                    {

                        GameObject.Find("Canvas").transform.Find("MenuComplete").transform.Find("Lifes").gameObject.SetActive(true);
                        GameObject.Find("Canvas").transform.Find("MenuComplete").transform.Find("LifesUnlimited").gameObject.SetActive(false);


                    }
                    else if (GameObject.Find("Canvas").transform.Find("MenuGameOver").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("MenuGameOver").transform.Find("Lifes").gameObject.SetActive(true);
                        GameObject.Find("Canvas").transform.Find("MenuGameOver").transform.Find("LifesUnlimited").gameObject.SetActive(false);


                    }
                    else if (GameObject.Find("Canvas").transform.Find("MenuPreGameOver").gameObject.activeSelf)
                    {

                        GameObject.Find("Canvas").transform.Find("MenuPreGameOver").transform.Find("Lifes").gameObject.SetActive(true);
                        GameObject.Find("Canvas").transform.Find("MenuPreGameOver").transform.Find("LifesUnlimited").gameObject.SetActive(false);


                    }

                }
            }
            else
            {
                text.text = "Limitless";
            }
        }
        
       
    }

    /// <summary>
    /// Resuming clears startTimer2 so the next Update deducts the time spent in the background
    /// through CheckPassedTime.
    /// </summary>
    private void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            InitScript.DateOfExit3 = System.DateTime.Now.ToString();
        }
        else
        {
            startTimer2 = false;
        }
    }
    /// <summary>
    /// Each enable reloads the period and pauses the per-frame count until an Update with unlimited
    /// lives on has caught up the gap.
    /// </summary>
    private void OnEnable()
    {
        startTimer2 = false;
        LifeTime();
    }

    // The countdown stops here (a scene change or a panel swap): the time counted so far is stamped.
    void OnDisable()
    {
        InitScript.DateOfExit3 = System.DateTime.Now.ToString();
    }

    void OnApplicationQuit()
    {
        InitScript.DateOfExit3 = System.DateTime.Now.ToString();

        print(InitScript.DateOfExit3);

    }
}
