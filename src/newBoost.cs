/*
 * Decides which pop-ups appear after a level result by reading progress counters from PlayerPrefs
 * and switching named children of the scene's Canvas on or off. In the "game" scene, Start only
 * fills the boost panel for opened levels 4 and 14 in English. In any other scene it checks the
 * reward-game milestones, then the session-based offer pop-ups, and then the crown pop-up; the
 * milestone branches return before the crown check. Next records the next level to open and starts
 * WitFunc, which waits three seconds and then chooses between the MenuPlay panel, the level-unlock
 * popup and the new-levels panels. The static crownOpenOnce flag is shared by every instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Firebase.Analytics;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class newBoost : MonoBehaviour
{
    /// <summary>
    /// Boost icons; the "game" scene branch reads indexes 1 and 2, so the array needs at least
    /// three entries.
    /// </summary>
    public Sprite[] icons;

    /// <summary>
    /// Boost images; index 0 is shown for opened level 4 and index 1 for level 14.
    /// </summary>
    public Sprite[] images;

    /// <summary>
    /// Index 0 becomes the congratulation text for both boosts, while indexes 1 and 2 are the
    /// descriptions for levels 4 and 14.
    /// </summary>
    public string[] titles;

    public string[] titlesFr;

    public string[] titlesSp;

    /// <summary>
    /// Index 0 names the boost for level 4 and index 1 names the boost for level 14.
    /// </summary>
    public string[] boostnames;
    public string[] boostnamesFr;
    public string[] boostnamesSp;

    /// <summary>
    /// Static, so every instance shares it and it survives scene loads; while it is true, the crown
    /// check at the end of Start is skipped entirely.
    /// </summary>
    public static bool crownOpenOnce;
    public Image icon;
    public Image image;

    public Text description;

    public Text boostname;

    public Text congrats;

    private int level = 15;

    /// <summary>
    /// One more than the stored lastOpenedLevel, which is the value Next saves as the level to
    /// open.
    /// </summary>
    public int lastOpenedLevel;

    public int totalLevel;

    /// <summary>
    /// Copied from the "Session" key in Start; its exact value selects which offer pop-up may
    /// appear.
    /// </summary>
    private int SessionCount;
    /// <summary>
    /// Holds the digits cut from the Chest-tagged object's name in WitFunc, and keeps its value
    /// between calls.
    /// </summary>
    public string chestNumber;

    private static bool OneTime;

    /// <summary>
    /// The branches run in a fixed priority: the "game" scene returns after the boost panel, level
    /// 40 and the milestone levels return after their reward prompts, and only the remaining case
    /// reaches the offer logic and the crown check.
    /// </summary>
    private void Start()
    {
        SessionCount = PlayerPrefs.GetInt("Session");
        // PlayerPrefs returns 0 for a missing key, so a fresh install gives 1 here, and a stored
        // 12 gives 13.
        lastOpenedLevel = PlayerPrefs.GetInt("lastOpenedLevel") + 1;
        
        // The loading overlay is switched on before any branch is taken, whichever path follows.
        GameObject.Find("Canvas").transform.Find("LoadingOpen").gameObject.SetActive(true);
        
        
        if (SceneManager.GetActiveScene().name == "game")
        {
            if (PlayerPrefs.GetString("GameLanguage") == "English")
            {
                // OpenLevel is the value Next saved. Any value other than 4 or 14, or any language
                // other than English, leaves the panel texts and sprites as they are.
                if (PlayerPrefs.GetInt("OpenLevel") == 4)
                {
                    icon.sprite = icons[1];
                    description.text = titles[1];
                    boostname.text = boostnames[0];
                    image.sprite = images[0];
                    congrats.text = titles[0];
                    GameObject.Find("Canvas").transform.Find("NewBoost").transform.Find("Image").transform.Find("Arrow4")
                        .gameObject.SetActive(true);

                    GameObject.Find("Canvas").transform.Find("NewBoost").transform.Find("Image").transform.Find("Arrow14")
                        .gameObject.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("OpenLevel") == 14)
                {
                    icon.sprite = icons[2];
                    description.text = titles[2];
                    boostname.text = boostnames[1];
                    image.sprite = images[1];
                    congrats.text = titles[0];
                    GameObject.Find("Canvas").transform.Find("NewBoost").transform.Find("Image").transform.Find("Arrow4")
                        .gameObject.SetActive(false);

                    GameObject.Find("Canvas").transform.Find("NewBoost").transform.Find("Image").transform.Find("Arrow14")
                        .gameObject.SetActive(true);
                }
            }
            // This return keeps the game scene out of the reward, offer and crown logic below.
            return;
        }

        // These checks use the stored level, not the +1 field, and level 40 is tested before the
        // milestone list.
        if (PlayerPrefs.GetInt("lastOpenedLevel") == 40)
        {
            // RewardGameWarning limits the prompt to one showing: a missing key reads as 0, and
            // the flag is set to 1 afterwards and never cleared in this class.
            if (PlayerPrefs.GetInt("RewardGameWarning") == 0)
            {
                GameObject.Find("Canvas").transform.Find("RewardGame").transform.Find("RewardGame").transform
                    .Find("Arrow").gameObject.SetActive(true);
                Debug.LogError("frewardfdsf");
                PlayerPrefs.SetInt("RewardGameWarning", 1);
            }
            return;
        }
        else if (PlayerPrefs.GetInt("lastOpenedLevel") == 100 || PlayerPrefs.GetInt("lastOpenedLevel") == 140 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 170 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 200 || PlayerPrefs.GetInt("lastOpenedLevel") == 250 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 300 || PlayerPrefs.GetInt("lastOpenedLevel") == 350 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 400 || PlayerPrefs.GetInt("lastOpenedLevel") == 450 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 500 || PlayerPrefs.GetInt("lastOpenedLevel") == 550 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 600 || PlayerPrefs.GetInt("lastOpenedLevel") == 650 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 700 || PlayerPrefs.GetInt("lastOpenedLevel") == 750 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 800 || PlayerPrefs.GetInt("lastOpenedLevel") == 850 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 900 || PlayerPrefs.GetInt("lastOpenedLevel") == 950 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 1000 || PlayerPrefs.GetInt("lastOpenedLevel") == 1050 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 1100 || PlayerPrefs.GetInt("lastOpenedLevel") == 1150 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 1200 || PlayerPrefs.GetInt("lastOpenedLevel") == 1250 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 1300 || PlayerPrefs.GetInt("lastOpenedLevel") == 1350 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 1400 || PlayerPrefs.GetInt("lastOpenedLevel") == 1450 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 1500 || PlayerPrefs.GetInt("lastOpenedLevel") == 1550 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 1600 || PlayerPrefs.GetInt("lastOpenedLevel") == 1650 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 1700 || PlayerPrefs.GetInt("lastOpenedLevel") == 1750 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 1800 || PlayerPrefs.GetInt("lastOpenedLevel") == 1850 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 1900 || PlayerPrefs.GetInt("lastOpenedLevel") == 1950 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 2000 || PlayerPrefs.GetInt("lastOpenedLevel") == 2050 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 2100 || PlayerPrefs.GetInt("lastOpenedLevel") == 2150 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 2200 || PlayerPrefs.GetInt("lastOpenedLevel") == 2250 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 2300 || PlayerPrefs.GetInt("lastOpenedLevel") == 2350 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 2400 || PlayerPrefs.GetInt("lastOpenedLevel") == 2450 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 2500 || PlayerPrefs.GetInt("lastOpenedLevel") == 2550 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 2600 || PlayerPrefs.GetInt("lastOpenedLevel") == 2650 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 2700 || PlayerPrefs.GetInt("lastOpenedLevel") == 2750 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 2800 || PlayerPrefs.GetInt("lastOpenedLevel") == 2850 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 2900 || PlayerPrefs.GetInt("lastOpenedLevel") == 2950 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 3000 || PlayerPrefs.GetInt("lastOpenedLevel") == 3050 ||
                 PlayerPrefs.GetInt("lastOpenedLevel") == 3100)
        {
            // The same one-time flag as level 40 guards this prompt, so whichever milestone comes
            // first uses it up.
            if (PlayerPrefs.GetInt("RewardGameWarning") == 0)
            {
                // Opens RewardPopup and hides the Timer under RewardGame before marking the
                // warning as shown.
                GameObject.Find("Canvas").transform.Find("RewardPopup").gameObject.SetActive(true);
                GameObject.Find("Canvas").transform.Find("RewardGame").transform.Find("RewardGame").transform
                    .Find("time").transform.Find("Timer").gameObject.SetActive(false);
                PlayerPrefs.SetInt("RewardGameWarning", 1);
            }
            return;
        }
        else
        {
            // A value of 0, or a missing key, lets one offer branch run; writing 5 closes this
            // path for later Starts, and any nonzero value goes straight to Next.
            if (PlayerPrefs.GetInt("OneSessionOpen") == 0)
            {
                // For sessions 3, 16, 26, 56, 101, 151, 181 and 251, non-buyers (buyer 0) get
                // StarterPack and buyers get BestDeal; for example session 16 with buyer 1 opens
                // BestDeal.
                if (SessionCount == 3 || SessionCount == 16 || SessionCount == 26 || SessionCount == 56 ||
                    SessionCount == 101 || SessionCount == 151 || SessionCount == 181 || SessionCount == 251)
                {
                    if (PlayerPrefs.GetInt("buyer") == 0)
                    {
                        // If the panel is already active it is left alone and OneSessionOpen is
                        // not written, so a later Start can try again.
                        if (!GameObject.Find("Canvas").transform.Find("StarterPack").gameObject.activeSelf)
                        {
                            GameObject.Find("Canvas").transform.Find("StarterPack").gameObject.SetActive(true);
                            PlayerPrefs.SetInt("OneSessionOpen", 5);
                        }
                    }
                    else
                    {
                        if (!GameObject.Find("Canvas").transform.Find("BestDeal").gameObject.activeSelf)
                        {
                            GameObject.Find("Canvas").transform.Find("BestDeal").gameObject.SetActive(true);
                            PlayerPrefs.SetInt("OneSessionOpen", 5);
                        }
                    }

                }
                else if (SessionCount == 21 || SessionCount == 36 || SessionCount == 76 || SessionCount == 131 ||
                         SessionCount == 201 || SessionCount == 351)
                {
                    // Sessions 21, 36, 76, 131, 201 and 351 pick SpecialOffer or ExclusiveOffer by
                    // the buyer flag, and store 5 in OneSessionOpen only while that panel is
                    // inactive.
                    if (PlayerPrefs.GetInt("buyer") == 0)
                    {
                        if (!GameObject.Find("Canvas").transform.Find("SpecialOffer").gameObject.activeSelf)
                        {
                            GameObject.Find("Canvas").transform.Find("SpecialOffer").gameObject.SetActive(false);
                            PlayerPrefs.SetInt("OneSessionOpen", 5);
                        }
                    }
                    else
                    {
                        if (!GameObject.Find("Canvas").transform.Find("ExclusiveOffer").gameObject.activeSelf)
                        {
                            GameObject.Find("Canvas").transform.Find("ExclusiveOffer").gameObject.SetActive(false);
                            PlayerPrefs.SetInt("OneSessionOpen", 5);
                        }
                    }
                }
                else if (SessionCount == 6 || SessionCount == 31 || SessionCount == 66 || SessionCount == 91 ||
                         SessionCount == 141 || SessionCount == 221)
                {
                    // For sessions 6, 31, 66, 91, 141 and 221, players already logged in to
                    // Facebook go on to Next, while the rest reach the ConnectNowPopup check.
                    if (Facebook.Unity.FB.IsLoggedIn)
                    {
                        Next();
                    }
                    else
                    {
                        if (!GameObject.Find("Canvas").transform.Find("ConnectNowPopup").gameObject.activeSelf)
                        {
                            GameObject.Find("Canvas").transform.Find("ConnectNowPopup").gameObject.SetActive(false);
                            PlayerPrefs.SetInt("OneSessionOpen", 5);
                        }
                    }
                }
                else
                {
                    // Any session number outside the three lists continues straight to Next.
                    Next();
                }
            }
            else
            {
                Next();
            }
        }

        //CheckCrownProgress
        int crown = PlayerPrefs.GetInt("crownNumber");

        int crownSession = PlayerPrefs.GetInt("SessionCrown");

        // Only crown counts from 1 to 4 take part, and only while crownOpenOnce is false.
        if (crown <= 4 && crown >= 1 && !crownOpenOnce)
        {
            bool takeBreakCrown = false;
            // takeBreakCrown is set when the stored level equals any chest level and a
            // Chest-tagged object exists; in that case the crown pop-up is not scheduled.
            foreach (int chestLevel in MapScreen.chestOpenLevel)
            {
                if (PlayerPrefs.GetInt("lastOpenedLevel") == chestLevel)
                { 
                    if (GameObject.FindWithTag("Chest") != null)
                    {
                        takeBreakCrown = true;
                    }
                    
                }
            }
            
            
            if (takeBreakCrown == false)
            {
                StartCoroutine(OpenCrown());
            }
            
            // Reaching crown 4 sets crownOpenOnce, after which this block no longer runs while the
            // flag stays true.
            if (crown == 4)
            {
                crownOpenOnce = true;
            }
            else if (crown == 1)
            {
                crownOpenOnce = false;
            }
        }
    }

    /// <summary>
    /// When RewadLevels is 5, the level goes to OpenLevel_reward; otherwise it goes to OpenLevel,
    /// the key that the game-scene branch of Start reads. Save flushes it to disk before the
    /// three-second wait, so a stored 12 is saved as 13.
    /// </summary>
    public void Next()
    {
        if (PlayerPrefs.GetInt("RewadLevels") == 5)
        {
            PlayerPrefs.SetInt("OpenLevel_reward", lastOpenedLevel);
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetInt("OpenLevel", lastOpenedLevel);
            PlayerPrefs.Save();
        }

        StartCoroutine(WitFunc());
    }

    /// <summary>
    /// Hides the NewBoost panel and shows MenuComplete in its place.
    /// </summary>
    public void Ok()
    {
        GameObject.Find("Canvas").transform.Find("NewBoost").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.Find("MenuComplete").gameObject.SetActive(true);
    }

    /// <summary>
    /// Waits three seconds, then opens CrownPopUp only if CrownGameButton is active at that moment.
    /// </summary>
    private IEnumerator OpenCrown()
    {
        yield return new WaitForSeconds(3f);
        
        if (GameObject.Find("Canvas").transform.Find("CrownGameButton").gameObject.activeSelf)
        {
            GameObject.Find("Canvas").transform.Find("CrownPopUp").gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Waits three seconds, then picks the follow-up panel. With a LevelUnlockManager present, it
    /// splits on whether the stored level is below the total minus one; without one, it runs only
    /// the MenuPlay and chest logic.
    /// </summary>
    private IEnumerator WitFunc()
    {
        // Moves this object to x = 300 before the wait starts.
        gameObject.transform.position = new Vector3(300, 0, 0);
        yield return new WaitForSeconds(3f);

        if (LevelUnlockManager.instance != null)
        {
            // For example, with a total of 500, stored levels up to 498 take this branch and 499
            // or above take the unlock branch.
            if (PlayerPrefs.GetInt("lastOpenedLevel") < LevelUnlockManager.instance.GetTotalLevel() - 1)
            {
                // Nothing is shown here unless MenuPlayOpen has been set to 5.
                if (PlayerPrefs.GetInt("MenuPlayOpen") == 5)
                {
                    GameObject uiroot = null;
                    // Any object tagged UI blocks MenuPlay from opening.
                    if (GameObject.FindWithTag("UI") != null)
                        uiroot = GameObject.FindWithTag("UI");

                    if (uiroot == null)
                    {
                        if (PlayerPrefs.GetInt("MenuPlayOpen") == 5)
                        {
                            GameObject chest = null;
                            if (GameObject.FindWithTag("Chest") != null)
                                chest = GameObject.FindWithTag("Chest");

                            // With no chest present, MenuPlay opens and MenuPlayOpen is cleared,
                            // so this path shows it only once.
                            if (chest == null)
                            {
                                GameObject.Find("Canvas").transform.Find("MenuPlay").gameObject.SetActive(true);
                                PlayerPrefs.SetInt("MenuPlayOpen", 0);
                            }
                            else
                            {
                                // The chest number is read from the characters after the first
                                // five of its name: a six-character name gives one digit, and a
                                // seven-character name ending in "12" gives "12". Names of other
                                // lengths leave chestNumber as it was from an earlier call.
                                if (chest.name.Length == 6)
                                {
                                    chestNumber = chest.name[5].ToString();
                                }
                                else if (chest.name.Length == 7)
                                {
                                    chestNumber = chest.name[5] + chest.name[6].ToString();
                                }

                                // The number is 1-based, so chest 3 reads element 2 of
                                // chestOpenLevel. MenuPlay opens only when the stored level is not
                                // that chest's level, and MenuPlayOpen is not cleared on this
                                // path.
                                int chestnumber = Int32.Parse(chestNumber);
                                if (PlayerPrefs.GetInt("lastOpenedLevel") !=
                                    (int)MapScreen.chestOpenLevel.GetValue(chestnumber - 1))
                                {
                                    GameObject.Find("Canvas").transform.Find("MenuPlay").gameObject.SetActive(true);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // At or beyond the last unlocked level, the unlock date decides which panel opens.
                GameObject uiroot = null;
                if (GameObject.FindWithTag("UI") != null)
                    uiroot = GameObject.FindWithTag("UI");

                // Once the date is reached, the unlock popup opens only when no UI-tagged object
                // is present.
                if (LevelUnlockManager.instance.isDateReached())
                {
                    if (uiroot == null)
                    {
                        LevelUnlockManager.instance.activatePopup();
                    }
                }
                else if (!LevelUnlockManager.instance.isDateReached())
                {
                    // For example, with five entries in level, findStage 2 gives 4 > 2 and opens
                    // NewLevels2, while findStage 4 opens NewLevels.
                    if ((LevelUnlockManager.instance.level.Length - 1) > LevelUnlockManager.instance.findStage())
                    {
                        GameObject.Find("Canvas").transform.Find("NewLevels2").gameObject.SetActive(true);
                    }
                    else
                    {
                        GameObject.Find("Canvas").transform.Find("NewLevels").gameObject.SetActive(true);
                    }
                }  
            }
        }
        else
        {
            // Without a LevelUnlockManager, the same MenuPlay and chest rules apply with no level
            // limit.
            GameObject uiroot = null;
            if (GameObject.FindWithTag("UI") != null)
                uiroot = GameObject.FindWithTag("UI");
            
            
            if (uiroot == null)
            {
                if (PlayerPrefs.GetInt("MenuPlayOpen") == 5)
                {
                    GameObject chest = null;
                    if (GameObject.FindWithTag("Chest") != null)
                        chest = GameObject.FindWithTag("Chest");

                    if (chest == null)
                    {
                        GameObject.Find("Canvas").transform.Find("MenuPlay").gameObject.SetActive(true);
                        PlayerPrefs.SetInt("MenuPlayOpen", 0);
                    }
                    else
                    {
                        // Same name parsing as above: one digit for a six-character name, two
                        // digits for a seven-character name.
                        if (chest.name.Length == 6)
                        {
                            chestNumber = chest.name[5].ToString();
                        }
                        else if (chest.name.Length == 7)
                        {
                            chestNumber = chest.name[5] + chest.name[6].ToString();
                        }

                        // The parsed number indexes chestOpenLevel from 1, and MenuPlay opens only
                        // when the stored level differs from that chest's level.
                        int chestnumber = Int32.Parse(chestNumber);
                        if (PlayerPrefs.GetInt("lastOpenedLevel") !=
                            (int)MapScreen.chestOpenLevel.GetValue(chestnumber - 1))
                        {
                            GameObject.Find("Canvas").transform.Find("MenuPlay").gameObject.SetActive(true);
                        }
                    }
                }
            }
        }
    }
}
