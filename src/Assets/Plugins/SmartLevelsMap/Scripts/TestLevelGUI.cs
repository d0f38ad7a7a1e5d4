/*
 * Draws an immediate-mode debug overlay that lets a tester change saved progress, currencies,
 * boosts, game state and display language. OnGUI builds the whole panel on each GUI event.
 * DrawToggleShowButton flips the two flags _isShow and _isShowLanguage, which decide whether the
 * test tools or the language list is drawn. DrawInputParameters refreshes _levelNumber and
 * _starsCount from text fields before the buttons read them, and the active scene name decides
 * which tools appear. While enabled, the component listens to LevelsMap selection and reach events
 * and keeps the selected level number for the Yes confirmation handler.
 */
using System;
using InitScriptName;
using Lean;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Assets.Plugins.SmartLevelsMap.Scripts
{
    /// <summary>
    /// Населити ігрове поле тестовими рівнями.
    /// </summary>
    public class TestLevelGUI : MonoBehaviour
    {
        /// <summary>
        /// _isShow opens the test-tools panel and _isShowLanguage opens the language list;
        /// DrawToggleShowButton keeps them from being opened together, and OnGUI draws the tools
        /// only while the language list is closed.
        /// </summary>
        private bool _isShow;
        private bool _isShowLanguage;
        public DemoButton YesButton;
        public DemoButton NoButton;
        public GameObject ConfirmationView;

        /// <summary>
        /// Level number captured from a LevelSelected event when confirmation is enabled, later
        /// passed to LevelsMap.GoToLevel by the Yes handler.
        /// </summary>
        public int SelectedLevelNumber;

        // Текстові поля для налаштування тестових параметрів.
        int _levelNumber = 1;
        /// <summary>
        /// Star count that the Complete buttons write for every level they touch; it starts at 3
        /// and can only be edited while LevelsMap reports stars as enabled.
        /// </summary>
        int _starsCount = 3;

        public void Awake()
        {
        }

        /// <summary>
        /// Subscribing here and removing the same handlers in OnDisable keeps one subscription per
        /// enable cycle, so re-enabling the object does not make the handlers fire twice and a
        /// disabled object stops receiving map events.
        /// </summary>
        public void OnEnable()
        {
            Debug.Log("Subscribe to events.");

            // Обробка події "Вибрано рівень".
            LevelsMap.LevelSelected += OnLevelSelected;
            // Обробка події "Досягнуто рівень".
            LevelsMap.LevelReached += OnLevelReached;
        }

        public void OnDisable()
        {
            Debug.Log("Unsubscribe from events.");

            // Обробка події "Вибрано рівень".
            LevelsMap.LevelSelected -= OnLevelSelected;
            // Обробка події "Досягнуто рівень".
            LevelsMap.LevelReached -= OnLevelReached;
        }
        void OnLevelReached(object sender, LevelReachedEventArgs e)
        {
            Debug.Log(string.Format("Level {0} reached.", e.Number));
        }

        /// <summary>
        /// Unity may call this several times per frame for layout and input events, but
        /// GUILayout.Button returns true only on the event where the click lands, so each action
        /// below runs once per click. The Begin/EndVertical pair must stay balanced on every path
        /// through this method.
        /// </summary>
        public void OnGUI()
        {
            GUILayout.BeginVertical();
            {
                DrawToggleShowButton();

                // The test tools show only when the panel is open and the language list is closed.
                if (_isShow && _isShowLanguage == false)
                {
                    DrawInputParameters();

                    // The scene name picks the tool set: the scene named menu gets only the input
                    // fields, game gets in-match cheats, and any other scene gets the map tools
                    // below.
                    if (SceneManager.GetActiveScene().name != "menu")
                        if (SceneManager.GetActiveScene().name != "game")
                        {
                            // Looks up the object named Levels on each pass of the loop and writes
                            // _starsCount for levels 1 through its child count minus one; with 20
                            // children, levels 1 to 19 are written.
                            if (GUILayout.Button("Complete all  levels", GUILayout.Width(200),GUILayout.Height(50f)))
                                for (var i = 1; i < GameObject.Find("Levels").transform.childCount; i++)
                                    SaveLevelStarsCount(i, _starsCount);

                            // Writes stars for levels 1 through _levelNumber inclusive, so a value
                            // of 5 writes five keys; a value of zero or below writes nothing.
                            if (GUILayout.Button("Complete " + _levelNumber + " level", GUILayout.Width(200),GUILayout.Height(50f)))
                                for (var i = 1; i <= _levelNumber; i++)
                                    SaveLevelStarsCount(i, _starsCount);

                            if (GUILayout.Button("Add 500 Gems", GUILayout.Width(200), GUILayout.Height(50f))) InitScriptName.InitScript.Instance.AddGems(500);
                            if (GUILayout.Button("Add 1 Lifes", GUILayout.Width(200), GUILayout.Height(50f))) InitScriptName.InitScript.Instance.AddLife(1);
                            // Button is evaluated before the Lifes check, so the button is always
                            // drawn, and the && only blocks the AddLife(-1) call when the stored
                            // Lifes value is 0.
                            if (GUILayout.Button("Detract 1 Lifes", GUILayout.Width(200), GUILayout.Height(50f)) && PlayerPrefs.GetInt("Lifes") != 0) InitScriptName.InitScript.Instance.AddLife(-1);
                            // Wipes every PlayerPrefs key but keeps the display language: the
                            // current language is read before DeleteAll, put back afterwards and
                            // stored again under GameLanguage, and then translations are
                            // refreshed.
                            if (GUILayout.Button("PlayerPrefs CLEAR ALL", GUILayout.Width(200), GUILayout.Height(50f)))
                            {
                                // Resets the in-memory unlimited-lives value, which DeleteAll does
                                // not touch because it only clears stored keys.
                                InitScript.Instance.LifesUnlimited = 0;
                                var currentLanguage = LeanLocalization.Instance.CurrentLanguage;
                                PlayerPrefs.DeleteAll();
                                PlayerPrefs.Save();
                                LeanLocalization.Instance.CurrentLanguage = currentLanguage;
                                PlayerPrefs.SetString("GameLanguage", LeanLocalization.Instance.CurrentLanguage);
                                LeanLocalization.UpdateTranslations();

                            }
                            if (GUILayout.Button("Clear all progress", GUILayout.Width(200),GUILayout.Height(50f)))
                                LevelsMap.ClearAllProgress();
                            if (GUILayout.Button("Open Next Stage", GUILayout.Width(200), GUILayout.Height(50f)))
                                LevelUnlockManager.instance.updateStage();
                        }
                        else if (SceneManager.GetActiveScene().name == "game")
                        {
                            if (GUILayout.Button("Add 500 Gems", GUILayout.Width(200), GUILayout.Height(50f))) InitScriptName.InitScript.Instance.AddGems(500);
                            if (GUILayout.Button("Add 1 Lifes", GUILayout.Width(200), GUILayout.Height(50f))) InitScriptName.InitScript.Instance.AddLife(1);
                            if (GUILayout.Button("Detract 1 Lifes", GUILayout.Width(200), GUILayout.Height(50f)) && PlayerPrefs.GetInt("Lifes") != 0) InitScriptName.InitScript.Instance.AddLife(-1);
                            // LimitAmount is zeroed before the status changes to GameOver.
                            if (GUILayout.Button("Game Over", GUILayout.Width(200), GUILayout.Height(50f))) { LevelData.LimitAmount = 0; GamePlay.Instance.GameStatus = GameState.GameOver; }
                            if (GUILayout.Button("Game Win", GUILayout.Width(200), GUILayout.Height(50f))) GamePlay.Instance.GameStatus = GameState.Win;
                            // The key is BoostType.ColorBallBoost converted to a string. The
                            // stored count rises by 10 and is saved, then read back into
                            // InitScript so the in-memory count matches the stored one.
                            if (GUILayout.Button("Colorball Add", GUILayout.Width(200), GUILayout.Height(50f))) { PlayerPrefs.SetInt(BoostType.ColorBallBoost + "", PlayerPrefs.GetInt(BoostType.ColorBallBoost + "") + 10); PlayerPrefs.Save(); InitScriptName.InitScript.Instance.ColorBallBoost = PlayerPrefs.GetInt(BoostType.ColorBallBoost + ""); }
                            // Same add-10, save and read-back sequence, for the fire ball boost
                            // key.
                            if (GUILayout.Button("Fireball Add", GUILayout.Width(200), GUILayout.Height(50f))) { PlayerPrefs.SetInt(BoostType.FireBallBoost + "", PlayerPrefs.GetInt(BoostType.FireBallBoost + "") + 10); PlayerPrefs.Save(); InitScriptName.InitScript.Instance.FireBallBoost = PlayerPrefs.GetInt(BoostType.FireBallBoost + ""); }
                        }
                }

                // Each language button sets LeanLocalization's current language, stores that name
                // under GameLanguage (which the toggle button shows in its label) and calls
                // UpdateTranslations so shown text is refreshed.
                if (_isShowLanguage)
                {
                    if (GUILayout.Button("ENGLISH", GUILayout.Width(200), GUILayout.Height(50f)))
                    {
                        LeanLocalization.Instance.CurrentLanguage = "English";
                        PlayerPrefs.SetString("GameLanguage", LeanLocalization.Instance.CurrentLanguage);
                        LeanLocalization.UpdateTranslations();
                    }

                    if (GUILayout.Button("TURKISH", GUILayout.Width(200), GUILayout.Height(50f)))
                    {
                        LeanLocalization.Instance.CurrentLanguage = "Turkish";
                        PlayerPrefs.SetString("GameLanguage", LeanLocalization.Instance.CurrentLanguage);
                        LeanLocalization.UpdateTranslations();
                    }

                    if (GUILayout.Button("CHINESE", GUILayout.Width(200), GUILayout.Height(50f)))
                    {
                        LeanLocalization.Instance.CurrentLanguage = "Chinese";
                        PlayerPrefs.SetString("GameLanguage", LeanLocalization.Instance.CurrentLanguage);
                        LeanLocalization.UpdateTranslations();
                    }

                    if (GUILayout.Button("FRENCH", GUILayout.Width(200), GUILayout.Height(50f)))
                    {
                        LeanLocalization.Instance.CurrentLanguage = "French";
                        PlayerPrefs.SetString("GameLanguage", LeanLocalization.Instance.CurrentLanguage);
                        LeanLocalization.UpdateTranslations();
                    }

                    if (GUILayout.Button("SPANISH", GUILayout.Width(200), GUILayout.Height(50f)))
                    {
                        LeanLocalization.Instance.CurrentLanguage = "Spanish";
                        PlayerPrefs.SetString("GameLanguage", LeanLocalization.Instance.CurrentLanguage);
                        LeanLocalization.UpdateTranslations();
                    }

                    if (GUILayout.Button("JAPANESE", GUILayout.Width(200), GUILayout.Height(50f)))
                    {
                        LeanLocalization.Instance.CurrentLanguage = "Japanese";
                        PlayerPrefs.SetString("GameLanguage", LeanLocalization.Instance.CurrentLanguage);
                        LeanLocalization.UpdateTranslations();
                    }

                    if (GUILayout.Button("PORTUGUES", GUILayout.Width(200), GUILayout.Height(50f)))
                    {
                        LeanLocalization.Instance.CurrentLanguage = "Portuguese";
                        PlayerPrefs.SetString("GameLanguage", LeanLocalization.Instance.CurrentLanguage);
                        LeanLocalization.UpdateTranslations();
                    }

                    if (GUILayout.Button("KOREAN", GUILayout.Width(200), GUILayout.Height(50f)))
                    {
                        LeanLocalization.Instance.CurrentLanguage = "Korean";
                        PlayerPrefs.SetString("GameLanguage", LeanLocalization.Instance.CurrentLanguage);
                        LeanLocalization.UpdateTranslations();
                    }

                    if (GUILayout.Button("RUSSIAN", GUILayout.Width(200), GUILayout.Height(50f)))
                    {
                        LeanLocalization.Instance.CurrentLanguage = "Russian";
                        PlayerPrefs.SetString("GameLanguage", LeanLocalization.Instance.CurrentLanguage);
                        LeanLocalization.UpdateTranslations();
                    }
                    if (GUILayout.Button("ARABIC", GUILayout.Width(200), GUILayout.Height(50f)))
                    {
                        LeanLocalization.Instance.CurrentLanguage = "Arabic";
                        PlayerPrefs.SetString("GameLanguage", LeanLocalization.Instance.CurrentLanguage);
                        LeanLocalization.UpdateTranslations();
                    }
                    if (GUILayout.Button("GERMAN", GUILayout.Width(200), GUILayout.Height(50f)))
                    {
                        LeanLocalization.Instance.CurrentLanguage = "German";
                        PlayerPrefs.SetString("GameLanguage", LeanLocalization.Instance.CurrentLanguage);
                        LeanLocalization.UpdateTranslations();
                    }

                }
            }
            GUILayout.EndVertical();
        }

        /// <summary>
        /// Keeps the two panels apart. Show and Change Language appear only while both panels are
        /// closed, and Hide API tests appears only while the tools are open. Once the language list
        /// is open, only Hide Change Language is offered until it is pressed.
        /// </summary>
        void DrawToggleShowButton()
        {
            if (_isShowLanguage == false)
            {
                if (_isShow == false)
                {
                    if (GUILayout.Button("Show API tests", GUILayout.Width(200), GUILayout.Height(100)))
                        _isShow = true;
                    // The label reads the stored GameLanguage value on each pass, so it follows
                    // the language buttons and the language restored by CLEAR ALL.
                    if (GUILayout.Button("Change Language (" + PlayerPrefs.GetString("GameLanguage") + ")", GUILayout.Width(200), GUILayout.Height(100)))
                        _isShowLanguage = true;
                }

                if (_isShow)
                    if (GUILayout.Button("Hide API tests", GUILayout.Width(200), GUILayout.Height(100)))
                        _isShow = false;
            }

            if (_isShowLanguage)
                if (GUILayout.Button("Hide Change Language", GUILayout.Width(200), GUILayout.Height(100)))
                    _isShowLanguage = false;
        }

        /// <summary>
        /// The fields are hidden in the game scene. Each pass turns the values back into text and
        /// parses them again. TryParse writes 0 on failure, so an empty field, letters, or a
        /// 10-digit number above int range all set the value to 0. The stars field appears only
        /// when LevelsMap.IsStarsEnabled returns true.
        /// </summary>
        void DrawInputParameters()
        {
            if (SceneManager.GetActiveScene().name != "game")
            {
                GUILayout.BeginHorizontal();
                GUILayout.Label("Level number:", GUILayout.Width(50), GUILayout.Height(50));
                int.TryParse(GUILayout.TextField(_levelNumber.ToString(), 10, GUILayout.Width(80)), out _levelNumber);

                if (LevelsMap.IsStarsEnabled())
                {
                    GUILayout.Label("Stars count:", GUILayout.Width(50), GUILayout.Height(50));
                    int.TryParse(GUILayout.TextField(_starsCount.ToString(), 10, GUILayout.Width(80)), out _starsCount);
                }
                GUILayout.EndHorizontal();
            }
        }

        string GetLevelKey(int number)
        {
            // Pads to at least three digits without truncating: 7 gives Level.007.StarsCount and
            // 1234 gives Level.1234.StarsCount.
            return string.Format("Level.{0:000}.StarsCount", number);
        }

        /// <summary>
        /// Returns a fixed pattern without reading PlayerPrefs. Levels up to 10 get level % 3 + 1,
        /// so 1 gives 2, 2 gives 3 and 3 gives 1. Level 11 and above gives 0, and because the C#
        /// remainder keeps its sign, -1 also gives 0.
        /// </summary>
        public int LoadLevelStarsCount(int level)
        {
            if (level <= 10)
            {
                var result = level % 3 + 1;
                return result;
            }
            return 0;
        }

        public void SaveLevelStarsCount(int level, int starsCount)
        {
            // Stores under the key from GetLevelKey and replaces any earlier value for that level.
            PlayerPrefs.SetInt(GetLevelKey(level), starsCount);
        }

        public void ClearLevelProgress(int level)
        {
        }

        /// <summary>
        /// Records the number only when LevelsMap says confirmation is on; otherwise the previous
        /// SelectedLevelNumber stays.
        /// </summary>
        void OnLevelSelected(object sender, LevelReachedEventArgs e)
        {
            if (LevelsMap.GetIsConfirmationEnabled())
                SelectedLevelNumber = e.Number;
        }

        void OnNoButtonClick(object sender, EventArgs e)
        {
            ConfirmationView.SetActive(false);
        }

        /// <summary>
        /// Hides the confirmation view first, then goes to the level stored by OnLevelSelected.
        /// </summary>
        void OnYesButtonClick(object sender, EventArgs e)
        {
            ConfirmationView.SetActive(false);
            LevelsMap.GoToLevel(SelectedLevelNumber);
        }
    }

}
