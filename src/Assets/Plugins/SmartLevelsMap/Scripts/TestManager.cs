/*
 * Runs a hidden in-game test menu and an automated play-through loop for the level map and game
 * scenes. A tap sequence on two screen buttons, or an earlier unlock, shows an OnGUI button; that
 * button opens a panel that asks for a password before its tabbed sections of cheats appear
 * (stars, gems, lives, win or lose, language, purchase checks). Starting the automated test stores
 * a PlayerPrefs flag, and each scene's Start and Update then read it to dismiss popups, open the
 * next level, force a win and return to the map. Static fields carry the unlock state across
 * scenes, because Awake keeps only the newest instance.
 */
using com.adjust.sdk;
using InitScriptName;
using LunarConsolePlugin;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Assets.Plugins.SmartLevelsMap.Scripts
{
    /// <summary>
    /// Public fields are scene references set in the Inspector; genericObject (tab buttons) and
    /// sectionObject (their panels) are parallel arrays walked with one shared index.
    /// </summary>
    public class TestManager : MonoBehaviour
    {
        /// <summary>
        /// Both defaults are overwritten by the values parsed from the level and stars Text fields
        /// before they are used.
        /// </summary>
        private int _levelNumber = 1;
        private int _starsCount = 3;

        public GameObject panel;
        public GameObject sections;
        public GameObject lockPassword;
        public GameObject leftButton;
        public GameObject rightButton;
        public Text lockStatusText;
        public GameObject[] genericObject;
        public GameObject[] sectionObject;

        public Text level;
        public Text stars;

        public InputField input;

        /// <summary>
        /// Tap counters for the hidden left/right button sequence that sets _isShow.
        /// </summary>
        int leftCount,rightCount;

        bool leftCheck;
        bool rightCheck;

        /// <summary>
        /// When true, OnGUI draws the button that opens the test panel.
        /// </summary>
        bool _isShow;
        /// <summary>
        /// Set by BackToMenu so the MenuComplete check in Update does not start a new coroutine
        /// every frame; a fresh instance from Awake starts at false.
        /// </summary>
        bool backToMenu;

        /// <summary>
        /// Highlight tint for the tab button that is selected in Generics.
        /// </summary>
        Color32 activeColor=new Color32(246, 159, 222, 255);

        public const string passwordTest="nartest";

        /// <summary>
        /// Static, so it outlives scene loads; OnEnable of a newly loaded instance reads it to show
        /// the button without repeating the tap sequence.
        /// </summary>
        public static int testActive = 0;
        /// <summary>
        /// Static; once set by ActiveTest, DrawToggleShowButton shows the sections directly instead
        /// of the password lock.
        /// </summary>
        public static bool passwordActive;

        public int SelectedLevelNumber;
        public GameObject ConfirmationView;

        public GameObject gameInfoGeneric;

        private string sceneName;

        /// <summary>
        /// Newest instance; Awake uses it to destroy the previous one.
        /// </summary>
        private static TestManager TestManagerInstance;
        public  GameObject bugReport;
        /// <summary>
        /// Copy of the "automatedTest" PlayerPrefs value taken in Start; Update and
        /// ResetAutomatedTest read or write the PlayerPrefs key directly.
        /// </summary>
        public int automatedTest;
        void Start()
        {
            // Creates the key with 0 on first run, or after PlayerPrefsClear, so the read below
            // has a defined value.
            if (!PlayerPrefs.HasKey("automatedTest"))
                PlayerPrefs.SetInt("automatedTest", 0);

            automatedTest = PlayerPrefs.GetInt("automatedTest", 0);

            // When an automated run is in progress, loading a map scene resumes the loop by
            // queueing the next level.
            if (automatedTest == 1)
            {
                if (SceneManager.GetActiveScene().name == "map" || SceneManager.GetActiveScene().name == "map2")
                    StartCoroutine(AutoNextLevel());
            }

            gameInfoGeneric.SetActive(false);

            if(automatedTest == 1)
            {
                // In map2 during an automated run, the stage key is set to the number of levels
                // LevelUnlockManager holds.
                if (SceneManager.GetActiveScene().name == "map2")
                    PlayerPrefs.SetInt("UnlockStage43", LevelUnlockManager.instance.level.Length);

            }
        }

        public void OnEnable()
        {
            // Restores the GUI button in scenes loaded after the password was accepted.
            if (testActive == 1)
                _isShow = true;

            // Outside the menu scene the tap-sequence buttons are hidden, so the sequence can only
            // be entered in the menu.
            if (SceneManager.GetActiveScene().name != "menu")
            {
                if (leftButton.activeSelf)
                {
                    leftButton.SetActive(false);
                }
                if (rightButton.activeSelf)
                {
                    rightButton.SetActive(false);
                }
            }

            // Subscriptions are paired with the removals in OnDisable, so a disabled or destroyed
            // instance leaves no handler on the static events.
            LevelsMap.LevelSelected += OnLevelSelected;
            LevelsMap.LevelReached += OnLevelReached;
        }

        public void OnDisable()
        {
            LevelsMap.LevelSelected -= OnLevelSelected;
            LevelsMap.LevelReached -= OnLevelReached;
        }

        void OnLevelReached(object sender, LevelReachedEventArgs e)
        {
            UnityEngine.Debug.Log(String.Format("Level {0} reached.", e.Number));
        }

        /// <summary>
        /// Called on every scene's instance, so DontDestroyOnLoad keeps at most one survivor.
        /// </summary>
        void Awake()
        {
            // Each scene's own manager replaces a kept one, so they do not pile up.
            if (TestManagerInstance != null) Destroy(TestManagerInstance.gameObject);
            TestManagerInstance = this;
            DontDestroyOnLoad(gameObject);
        }

        /// <summary>
        /// Part of a two-button sequence: 4 left and 2 right presses in any order set both checks;
        /// then left advances 4→6 and right 2→6, but only after both checks are set. One more press
        /// of either button once both reach 6 shows the GUI button. The press that reaches 6 takes
        /// the middle branch, so it does not trigger on its own.
        /// </summary>
        public void LeftButton()
        {
            // Counting stops at 4 here; later left presses only count through the second branch.
            if (!leftCheck)
            {
                leftCount += 1;
            }

            if (leftCount == 4 && !leftCheck)
            {
                leftCheck = true;
            }
            else if (leftCount >= 4 && leftCount < 6 && leftCheck == true && rightCheck == true)
            {
                leftCount += 1;
            }
            else if (leftCount == 6 && rightCount == 6)
            {
                _isShow = true;
            }
        }

        /// <summary>
        /// Mirror of LeftButton, with a threshold of 2 before rightCheck is set; see LeftButton for
        /// the full sequence.
        /// </summary>
        public void RightButton()
        {
            if(!rightCheck)
            {
                rightCount += 1;
            }

            if(rightCount == 2 && !rightCheck)
            {
                rightCheck = true;
            }
            else if (rightCount >= 2 && rightCount < 6 && rightCheck == true && leftCheck == true)
            {
                rightCount += 1;
            }
            else if (leftCount == 6 && rightCount == 6)
            {
                _isShow = true;
            }
        }

        /// <summary>
        /// Hides the GUI button and checks the typed password against passwordTest, using the
        /// displayed text component rather than input.text.
        /// </summary>
        public void ActiveTest()
        {
            _isShow = false;

            // On a match: the Lunar console is enabled, every tab is shown unhighlighted, and the
            // static flags are set so later scenes skip both the taps and the password.
            if (input.textComponent.text == passwordTest)
            {
                LunarConsole.instance.gameObject.SetActive(true);
                input.text = "";
                testActive = 1;

                if (!sections.activeSelf)
                    sections.SetActive(true);

                if(lockPassword.activeSelf)
                    lockPassword.SetActive(false);

                // The bound comes from sectionObject while the index is into genericObject, so the
                // two arrays are expected to be the same length.
                for (int i = 0; i < sectionObject.Length; i++)
                {
                    if (!genericObject[i].activeSelf)
                    {
                        genericObject[i].SetActive(true);
                    }
                    genericObject[i].GetComponent<Image>().color = Color.white;
                }

                // Only in the menu: shows the Adjust SDK environment for 3 seconds and starts the
                // ad test suite.
                if(SceneManager.GetActiveScene().name=="menu")
                {
                    gameInfoGeneric.SetActive(true);
                    gameInfoGeneric.GetComponentInChildren<Text>().text = "Adjust mode: "+ FindObjectOfType<Adjust>().environment;
                    // Invoke uses the method name as a string, so renaming CloseInfoText breaks
                    // this call without a compile error.
                    Invoke("CloseInfoText", 3f);

                    AdmostStart.Instance.StarTestSuite();
                }

                passwordActive = true;
            }
            else
            {
                // A wrong password clears the field and shows a Turkish wrong-password message in
                // lockStatusText.
                input.text = "";
                lockStatusText.text = "ŞİFRE YANLIŞ! \nTekrar deneyiniz.";
            }

          
        }

        private void CloseInfoText()
        {
            gameInfoGeneric.SetActive(false);
        }

        /// <summary>
        /// Tab switcher: hides every section and resets every tab tint, then highlights the pressed
        /// tab and shows its section, chosen by the GameObject name.
        /// </summary>
        public void Generics(GameObject generic)
        {
            for (int i = 0; i < sectionObject.Length; i++)
            {
                if(sectionObject[i].activeSelf)
                {
                    sectionObject[i].SetActive(false);
                }

                genericObject[i].GetComponent<Image>().color = Color.white;
            }

            // Tab names map to section indices 0–3; an unknown name leaves all sections hidden and
            // no tab highlighted.
            switch (generic.name)
            {
                case "MapGeneric":
                    generic.GetComponent<Image>().color = activeColor;
                    sectionObject[0].SetActive(true);
                    break;
                case "GameGeneric":
                    generic.GetComponent<Image>().color = activeColor;
                    sectionObject[1].SetActive(true);
                    break;
                case "LanguageGeneric":
                    generic.GetComponent<Image>().color = activeColor;
                    sectionObject[2].SetActive(true);
                    break;
                case "RewardGeneric":
                    generic.GetComponent<Image>().color = activeColor;
                    sectionObject[3].SetActive(true);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Writes the star count parsed from the stars field to every level key from 1 to
        /// childCount−1 of the "Levels" object. For example, 50 children writes levels 1..49.
        /// int.Parse throws on empty or non-numeric text.
        /// </summary>
        public void CompleteAllLevels()
        {
            _starsCount=int.Parse(stars.text);
            for (int i = 1; i < GameObject.Find("Levels").transform.childCount; i++)
            {
                SaveLevelStarsCount(i, _starsCount);
            }
        }

        /// <summary>
        /// Writes the same star count to levels 1 through N inclusive. For example, level "5" and
        /// stars "3" set Level.001 through Level.005 to 3.
        /// </summary>
        public void CompleteXLevels()
        {
            _levelNumber = int.Parse(level.text);
            _starsCount = int.Parse(stars.text);
            for (int i = 1; i <= _levelNumber; i++)
            {
                SaveLevelStarsCount(i, _starsCount);
            }

        }

        public void Add500Gems() { InitScript.Instance.AddGems(500); }

        public void Add1Lifes()
        {
            InitScript.Instance.AddLife(1);
        }

        public void Detract1Lifes()
        {
            // Skipped when the stored life count is 0, so this never asks AddLife for a negative
            // step from zero.
            if (PlayerPrefs.GetInt("Lifes") != 0)
                InitScript.Instance.AddLife(-1);
        }

        /// <summary>
        /// Wipes every key, including "automatedTest" and "remove_ads"; Start recreates
        /// "automatedTest" as 0 in the next scene.
        /// </summary>
        public void PlayerPrefsClear()
        {
            PlayerPrefs.DeleteAll();
            PlayerPrefs.Save();
        }

        public void ClearAllProgress()
        {
            LevelsMap.ClearAllProgress();
        }

        public void OpenNextStage()
        {
            LevelUnlockManager.instance.updateStage();

        }

        public void GameOver()
        {
            // The limit is zeroed before the status changes, so whatever reacts to GameOver sees
            // no moves or time left.
            LevelData.LimitAmount = 0;
            GamePlay.Instance.GameStatus = GameState.GameOver;
        }

        public void GameWin()
        {
            GamePlay.Instance.GameStatus = GameState.Win;
        }

        //Dil
        public void ChangeLanguage(string Language)
        {
            switch (Language)
            {
                case "English":
                    Lean.LeanLocalization.Instance.CurrentLanguage = "English";
                    PlayerPrefs.SetString("GameLanguage", Lean.LeanLocalization.Instance.CurrentLanguage);
                    Lean.LeanLocalization.UpdateTranslations();
                    break;
                case "Turkish":
                    Lean.LeanLocalization.Instance.CurrentLanguage = "Turkish";
                    PlayerPrefs.SetString("GameLanguage", Lean.LeanLocalization.Instance.CurrentLanguage);
                    Lean.LeanLocalization.UpdateTranslations();
                    break;
                case "Chinese":
                    Lean.LeanLocalization.Instance.CurrentLanguage = "Chinese";
                    PlayerPrefs.SetString("GameLanguage", Lean.LeanLocalization.Instance.CurrentLanguage);
                    Lean.LeanLocalization.UpdateTranslations();
                    break;
                case "French":
                    Lean.LeanLocalization.Instance.CurrentLanguage = "French";
                    PlayerPrefs.SetString("GameLanguage", Lean.LeanLocalization.Instance.CurrentLanguage);
                    Lean.LeanLocalization.UpdateTranslations();
                    break;
                case "Spanish":
                    Lean.LeanLocalization.Instance.CurrentLanguage = "Spanish";
                    PlayerPrefs.SetString("GameLanguage", Lean.LeanLocalization.Instance.CurrentLanguage);
                    Lean.LeanLocalization.UpdateTranslations();
                    break;
                case "Japanese":
                    Lean.LeanLocalization.Instance.CurrentLanguage = "Japanese";
                    PlayerPrefs.SetString("GameLanguage", Lean.LeanLocalization.Instance.CurrentLanguage);
                    Lean.LeanLocalization.UpdateTranslations();
                    break;
                case "Portuguese":
                    Lean.LeanLocalization.Instance.CurrentLanguage = "Portuguese";
                    PlayerPrefs.SetString("GameLanguage", Lean.LeanLocalization.Instance.CurrentLanguage);
                    Lean.LeanLocalization.UpdateTranslations();
                    break;
                case "Korean":
                    Lean.LeanLocalization.Instance.CurrentLanguage = "Korean";
                    PlayerPrefs.SetString("GameLanguage", Lean.LeanLocalization.Instance.CurrentLanguage);
                    Lean.LeanLocalization.UpdateTranslations();
                    break;
                case "Russian":
                    Lean.LeanLocalization.Instance.CurrentLanguage = "Russian";
                    PlayerPrefs.SetString("GameLanguage", Lean.LeanLocalization.Instance.CurrentLanguage);
                    Lean.LeanLocalization.UpdateTranslations();
                    break;
                case "Arabic":
                    Lean.LeanLocalization.Instance.CurrentLanguage = "Arabic";
                    PlayerPrefs.SetString("GameLanguage", Lean.LeanLocalization.Instance.CurrentLanguage);
                    Lean.LeanLocalization.UpdateTranslations();
                    break;
                case "German":
                    Lean.LeanLocalization.Instance.CurrentLanguage = "German";
                    PlayerPrefs.SetString("GameLanguage", Lean.LeanLocalization.Instance.CurrentLanguage);
                    Lean.LeanLocalization.UpdateTranslations();
                    break;
                default:
                    Lean.LeanLocalization.Instance.CurrentLanguage = "English";
                    PlayerPrefs.SetString("GameLanguage", Lean.LeanLocalization.Instance.CurrentLanguage);
                    Lean.LeanLocalization.UpdateTranslations();
                    break;
            }
        }

        /// <summary>
        /// Runs every frame: blocks map clicks while the panel is open and, during an automated
        /// run, dismisses popups that would stall the loop.
        /// </summary>
        private void Update()
        {
            if (LevelsMap._instance != null)
            {
                // IsClickEnabled is rewritten every frame from the panel state, so setting it
                // elsewhere is overridden on the next frame.
                if (panel.activeSelf)
                {
                    LevelsMap._instance.IsClickEnabled = false;
                }
                else
                {
                    LevelsMap._instance.IsClickEnabled = true;
                }
            }
            if (SceneManager.GetActiveScene().name == "map")
            {
                if (PlayerPrefs.GetInt("automatedTest") == 1)
                {
                    // In the map scene, hiding the boost tutorial takes the place of a player
                    // tapping it, and the next level is queued.
                    if (GameObject.Find("Canvas").transform.Find("BoostTutorial").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("BoostTutorial").gameObject.SetActive(false);
                        StartCoroutine(AutoNextLevel());
                    }
                }
            }
             
            if (SceneManager.GetActiveScene().name == "game")
            {
                if (PlayerPrefs.GetInt("automatedTest") == 1)
                {
                    // Each popup that can end a level (pre game over, rate, feedback) is closed
                    // and replaced by MenuComplete, so every level funnels into BackToMenu.
                    if (GameObject.Find("Canvas").transform.Find("MenuPreGameOver").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("MenuPreGameOver").gameObject.SetActive(false);
                        GameObject.Find("Canvas").transform.Find("MenuComplete").gameObject.SetActive(true);
                        StartCoroutine(BackToMenu());
                    }

                    // Closing the pre-tutorial marks the start of a level, which is when AutoWin
                    // begins.
                    if (GameObject.Find("Canvas").transform.Find("PreTutorial").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("PreTutorial").gameObject.GetComponent<PreTutorial>().ClosePopup();
                        StartCoroutine(AutoWin());
                    }

                    // The backToMenu flag keeps this branch from restarting the coroutine on each
                    // frame MenuComplete stays open.
                    if (GameObject.Find("Canvas").transform.Find("MenuComplete").gameObject.activeSelf && !backToMenu)
                        StartCoroutine(BackToMenu());

                    if (GameObject.Find("Canvas").transform.Find("RateComplete").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("RateComplete").gameObject.SetActive(false);
                        GameObject.Find("Canvas").transform.Find("MenuComplete").gameObject.SetActive(true);
                        StartCoroutine(BackToMenu());
                    }

                    if (GameObject.Find("Canvas").transform.Find("RateFeedback").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("RateFeedback").gameObject.SetActive(false);
                        GameObject.Find("Canvas").transform.Find("MenuComplete").gameObject.SetActive(true);
                        StartCoroutine(BackToMenu());
                    }

                    if (GameObject.Find("Canvas").transform.Find("GameTutorial").gameObject.activeSelf)
                        GameObject.Find("Canvas").transform.Find("GameTutorial").gameObject.GetComponent<AnimationManager>().CloseMenu();
                }
            }
        }

        /// <summary>
        /// The flag is set before the wait, so Update frames during the 0.1 s delay do not start
        /// another copy.
        /// </summary>
        private IEnumerator BackToMenu()
        {
            backToMenu = true;
            yield return new WaitForSeconds(0.1f);
            GameObject.Find("Canvas").transform.Find("MenuComplete").gameObject.GetComponent<AnimationManager>().Next();
        }

        /// <summary>
        /// Sets "remove_ads" to 5, keeps the screen awake for long unattended runs, and starts the
        /// loop only in map, mapReward or map2.
        /// </summary>
        public void StartAutomatedTest()
        {
            PlayerPrefs.SetInt("remove_ads", 5);
          
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            sceneName = SceneManager.GetActiveScene().name;

            if (sceneName == "map" || sceneName == "mapReward"|| sceneName == "map2")
                StartCoroutine(AutomatedTestStartCoroutine());
        }
        /// <summary>
        /// Clears both keys, so the next scene's Start reads 0 and does not resume the loop.
        /// </summary>
        public void ResetAutomatedTest()
        {
            PlayerPrefs.SetInt("remove_ads", 0);
            PlayerPrefs.SetInt("automatedTest", 0); 
        }

        /// <summary>
        /// Zeroes gems, the life timer and both boosts, then runs the success handler for all 18
        /// product IDs; CheckInAppCount compares the resulting totals with fixed expected values.
        /// </summary>
        public void InAppTest()
        {
            InitScript.Instance.SetGems(0);
            InitScript.RestLifeTimer3 = 0;
            PlayerPrefs.SetInt(BoostType.ColorBallBoost + "", 0);
            PlayerPrefs.SetInt(BoostType.FireBallBoost + "", 0);

            for (int i = 0; i < sectionObject.Length; i++)
            {
                sectionObject[i].SetActive(false);
            }


            string[] inappList = {"101_small", "102_medium", "103_large", "104_xl", "105_xxl", "106_extra", "107_super",
                                    "201_welcome", "202_harvest", "203_farmer", "204_barn", "205_all",
                                    "301_starter", "302_special", "303_best", "304_exclusive",
                                    "501_removeads", "501_removeadsAll"};

            // Scheduled before the loop, but Invoke fires on a later frame, so the check runs
            // after every purchase below has been applied.
            Invoke("CheckInAppCount", 1f);

            for (int i = 0; i < inappList.Length; i++)
            {
                // The product ID is passed through a static field, so it must be set before each
                // PurchaseSuccededInit call.
                Purchaser.kProductIDConsumable = inappList[i];
                Purchaser.THIS.PurchaseSuccededInit();
            }

        }

        /// <summary>
        /// For each resource, the expected total is compared with the stored value, giving "OK", a
        /// shortfall or a surplus. For example, an expected 14 colour balls with 11 stored gives "3
        /// adet eksik", and with 16 stored gives "2 fazla". Lives are compared in hours from
        /// RestLifeTimer3 divided by 3600. Results go to the error log and to the info panel.
        /// </summary>
        void CheckInAppCount()
        {
            int gemsTotal = 49640;
            int lifeTotal = 66;
            int clBoostTotal = 14;
            int fdBoostTotal = 22;

            string gems = null;
            string life = null;
            string clBoost = null;
            string fdBoost = null;

            if (gemsTotal == PlayerPrefs.GetInt("Gems"))
                gems = "OK";
            else if ((gemsTotal - PlayerPrefs.GetInt("Gems")) > 0)
                gems = (gemsTotal - PlayerPrefs.GetInt("Gems")) + " adet eksik";
            else
                gems = (PlayerPrefs.GetInt("Gems") - gemsTotal) + " fazla";

            UnityEngine.Debug.LogError("Toplam verilen can saat: " + Mathf.CeilToInt(InitScript.RestLifeTimer3 / 3600));

            if (lifeTotal == Mathf.CeilToInt(InitScript.RestLifeTimer3 / 3600))
                life = "OK";
            else if ((lifeTotal - Mathf.CeilToInt(InitScript.RestLifeTimer3 / 3600)) > 0)
                life = (lifeTotal - Mathf.CeilToInt(InitScript.RestLifeTimer3 / 3600)) + " saat eksik";
            else
                life = (Mathf.CeilToInt(InitScript.RestLifeTimer3 / 3600) - lifeTotal) + " fazla";


            if (clBoostTotal == PlayerPrefs.GetInt(BoostType.ColorBallBoost + ""))
                clBoost = "OK";
            else if ((clBoostTotal - PlayerPrefs.GetInt(BoostType.ColorBallBoost + "")) > 0)
                clBoost = (clBoostTotal - PlayerPrefs.GetInt(BoostType.ColorBallBoost + "")) + " adet eksik";
            else
                clBoost = (PlayerPrefs.GetInt(BoostType.ColorBallBoost + "") - clBoostTotal) + " fazla";

            if (fdBoostTotal == PlayerPrefs.GetInt(BoostType.FireBallBoost + ""))
                fdBoost = "OK";
            else if ((fdBoostTotal - PlayerPrefs.GetInt(BoostType.FireBallBoost + "")) > 0)
                fdBoost = (fdBoostTotal - PlayerPrefs.GetInt(BoostType.FireBallBoost + "")) + " adet eksik";
            else
                fdBoost = (PlayerPrefs.GetInt(BoostType.FireBallBoost + "") - fdBoostTotal) + " fazla";

            UnityEngine.Debug.LogError("Toplam para: " + gems);
            UnityEngine.Debug.LogError("Toplam can: " + life);
            UnityEngine.Debug.LogError("Toplam colorball: " + clBoost);
            UnityEngine.Debug.LogError("Toplam fireball: " + fdBoost);
            gameInfoGeneric.SetActive(true);
            // The first child of gameInfoGeneric is expected to hold the Text component.
            gameInfoGeneric.transform.GetChild(0).GetComponent<Text>().text = string.Format(
                "Toplam para: {0}\n\nToplam can: {1}\n\nToplam colorball: {2}\n\nToplam fireball: {3}", 
                gems, life, clBoost, fdBoost);
        }

        /// <summary>
        /// Entry point of the loop: the stored flag makes later scenes continue, and the level
        /// after lastOpenedLevel is opened. For example, 12 opens 13, and a missing key opens level
        /// 1. Play is pressed after 2 seconds.
        /// </summary>
        private IEnumerator AutomatedTestStartCoroutine()
        {
            PlayerPrefs.SetInt("automatedTest", 1);
            panel.SetActive(false);
            yield return new WaitForSeconds(0.5f);


            if (!PlayerPrefs.HasKey("lastOpenedLevel"))
                FindObjectOfType<MapLevel>().OpenLevelForAutomatedTest(1);
            else
                FindObjectOfType<MapLevel>().OpenLevelForAutomatedTest((PlayerPrefs.GetInt("lastOpenedLevel")+ 1));

            yield return new WaitForSeconds(2f);
            GameObject.Find("Canvas").transform.Find("MenuPlay").gameObject.GetComponent<AnimationManager>().Play();
        }

        /// <summary>
        /// Drives one level to a win: it throws one test ball, closes the tutorial, then checks the
        /// board. Any failure becomes a bug report, and BugReport sets Win when it finishes, so the
        /// loop still moves on.
        /// </summary>
        private IEnumerator AutoWin()
        {
            GameObject catapultBall = null;
            yield return new WaitForSeconds(3f);

            // Keeps the first enabled ball among the main camera's children; the catapultBall null
            // check stops later matches from replacing it.
            for (int i = 0; i < Camera.main.gameObject.transform.childCount; i++)
            {
                if (Camera.main.gameObject.transform.GetChild(i).gameObject.GetComponent<ball>()&& Camera.main.gameObject.transform.GetChild(i).gameObject.GetComponent<ball>().enabled && catapultBall==null)
                {
                    catapultBall= Camera.main.gameObject.transform.GetChild(i).gameObject;
                }
            }

            if (catapultBall!=null)
            {
                catapultBall.GetComponent<ball>().ThrowTestBall();
                yield return new WaitForSeconds(2f);   
            }
            else
            {
                // The reported level is lastOpenedLevel + 1, the same number the loop opened.
                string bugText = "No ball on catapult at level: "+ (PlayerPrefs.GetInt("lastOpenedLevel") + 1);
                StartCoroutine(BugReport(bugText));
            }


            if (GameObject.Find("Canvas").transform.Find("GameTutorial").gameObject.activeSelf)
            {
                GameObject.Find("Canvas").transform.Find("GameTutorial").gameObject.GetComponent<AnimationManager>().CloseMenu();
                yield return new WaitForSeconds(2f);
            }


            // At least one hittable ball must remain, or the level is reported as empty.
            ball[] testBall = FindObjectsOfType<ball>();
            bool ball_IsHittable = false;
            for (int i = 0; i < testBall.Length; i++)
            {
                if (testBall[i].isHittable == true)
                    ball_IsHittable = true;
            }

            if(ball_IsHittable)
            {
                // In vertical mode, a first row shorter than creatorBall.Columns is reported
                // instead of being won.
                if (LevelData.mode == ModeGame.Vertical && creatorBall.Instance.GetRow(0).Count<creatorBall.Columns)
                {
                    string bugText = "Top row missing at level: " + (PlayerPrefs.GetInt("lastOpenedLevel") + 1);
                    StartCoroutine(BugReport(bugText));
                }
                else
                    GamePlay.Instance.GameStatus = GameState.Win;
            }
            else
            {
                string bugText = "No ball at level: " + (PlayerPrefs.GetInt("lastOpenedLevel") + 1);
                StartCoroutine(BugReport(bugText));
            }
               
        }

        /// <summary>
        /// Shows the report UI, hands it the message after 2 seconds, waits 6 seconds, then polls
        /// every second until submitting ends. Only then does it set Win, so the report is not cut
        /// off by the scene change.
        /// </summary>
        private IEnumerator BugReport(string bugText)
        {
            bugReport.SetActive(true);
            yield return new WaitForSeconds(2f);
            bugReport.transform.GetChild(0).gameObject.GetComponent<UserReportingScript>().AutomatedMessage(bugText);
            yield return new WaitForSeconds(6f);
            while (bugReport.transform.GetChild(0).gameObject.GetComponent<UserReportingScript>().isSubmitting == true)
                yield return new WaitForSeconds(1f);
            GamePlay.Instance.GameStatus = GameState.Win;
        }

        /// <summary>
        /// After 4 seconds on the map: presses Play if MenuPlay is open. Otherwise it opens the
        /// next level, first hiding any object tagged "UI" and waiting 6 more seconds when one
        /// exists.
        /// </summary>
        private IEnumerator AutoNextLevel()
        {
            yield return new WaitForSeconds(4f);
            GameObject checkForAD = GameObject.FindWithTag("UI");
            if (GameObject.Find("Canvas").transform.Find("MenuPlay").gameObject.activeSelf)
            {
                GameObject.Find("Canvas").transform.Find("MenuPlay").gameObject.GetComponent<AnimationManager>().Play();
            }
            else if (checkForAD == null)
            {
                FindObjectOfType<MapLevel>().OpenLevelForAutomatedTest(PlayerPrefs.GetInt("lastOpenedLevel") + 1);
                GameObject.Find("Canvas").transform.Find("MenuPlay").gameObject.GetComponent<AnimationManager>().Play();
            }
            else if (checkForAD != null)
            {
                checkForAD.SetActive(false);
                FindObjectOfType<MapLevel>().OpenLevelForAutomatedTest(PlayerPrefs.GetInt("lastOpenedLevel") + 1);
                yield return new WaitForSeconds(6f);
                GameObject.Find("Canvas").transform.Find("MenuPlay").gameObject.GetComponent<AnimationManager>().Play();
            }
        }

        /// <summary>
        /// Hides every section, hides and resets every tab, closes the panel and brings back the
        /// GUI button.
        /// </summary>
        public void Close()
        {
            _isShow = true;

            for (int i = 0; i < sectionObject.Length; i++)
            {
                if (sectionObject[i].activeSelf)
                {
                    sectionObject[i].SetActive(false);
                }

                if (genericObject[i].activeSelf)
                {
                    genericObject[i].SetActive(false);
                }

                genericObject[i].GetComponent<Image>().color = Color.white;
            }

            panel.SetActive(false);
        }

        //Her Zaman
        public void OnGUI()
        {
            // The vertical group is begun and ended on every call, even when no button is drawn.
            GUILayout.BeginVertical();
            if (_isShow)
                DrawToggleShowButton();
            GUILayout.EndVertical();
        }

        //Her Zaman Ekranında
        private void DrawToggleShowButton()
        {
            // Opens the panel and shows either the password lock or, once unlocked, all tabs
            // unhighlighted; the button then hides itself until Close sets _isShow again.
            if (GUILayout.Button("Show Obbenia Test", GUILayout.Width(200f), GUILayout.Height(100f)))
            {
                panel.SetActive(true);
                if (!passwordActive)
                {
                    if (!lockPassword.activeSelf)
                    {
                        lockPassword.SetActive(true);
                    }
                }
                else
                {
                    if (!sections.activeSelf)
                        sections.SetActive(true);

                    for (int i = 0; i < genericObject.Length; i++)
                    {
                        if (!genericObject[i].activeSelf)
                        {
                            genericObject[i].SetActive(true);
                        }
                        genericObject[i].GetComponent<Image>().color = Color.white;
                    }
                }

                // Turkish placeholder prompting for the password, set each time the panel opens.
                input.placeholder.GetComponent<Text>().text = "Şifreyi yazınız.";

                _isShow = false;
            }
        }

        private string GetLevelKey(int number)
        {
            // Three-digit zero padding: 7 gives "Level.007.StarsCount", while 1234 keeps all four
            // digits.
            return String.Format("Level.{0:000}.StarsCount", number);
        }

        /// <summary>
        /// Does not read PlayerPrefs; returns made-up stars for levels up to 10 and 0 above. For
        /// example, level 4 gives 2, level 3 gives 1 and level 11 gives 0.
        /// </summary>
        public int LoadLevelStarsCount(int level)
        {
            if(level<=10)
            {
                return (level % 3 + 1);
            }
            else
            {
                return 0;
            }
        }

        public void SaveLevelStarsCount(int level, int starsCount)
        {
            // Uses the same key format that GetLevelKey builds, so other readers of these keys see
            // the written stars.
            PlayerPrefs.SetInt(GetLevelKey(level), starsCount);
        }


        public void ClearLevelProgress(int level)
        {
        }

        /// <summary>
        /// The level number is stored only when LevelsMap has confirmation enabled;
        /// OnYesButtonClick later uses it.
        /// </summary>
        void OnLevelSelected(object sender, LevelReachedEventArgs e)
        {
            if (LevelsMap.GetIsConfirmationEnabled())
            {
                SelectedLevelNumber = e.Number;
            }
        }

        private void OnNoButtonClick(object sender, EventArgs e)
        {
            ConfirmationView.SetActive(false);
        }

        /// <summary>
        /// The view is hidden before navigating to the level stored by OnLevelSelected.
        /// </summary>
        private void OnYesButtonClick(object sender, EventArgs e)
        {
            ConfirmationView.SetActive(false);
            LevelsMap.GoToLevel(SelectedLevelNumber);
        }
    }
}
