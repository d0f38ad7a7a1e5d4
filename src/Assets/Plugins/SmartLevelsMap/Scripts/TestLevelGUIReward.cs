/*
 * Draws an immediate-mode debug overlay for a reward track, with the same test tools as the level
 * overlay. Its map Complete buttons write star counts under keys starting with R_Level, and its
 * second panel sets a reward game number instead of choosing a language. OnGUI drives everything
 * on each GUI event. DrawToggleShowButton flips _isShow and _isShowLanguage, and the two
 * DrawInputParameters methods refresh _levelNumber, _starsCount and _RewardGameNumber from text
 * fields before the buttons use them. The active scene name decides which tools appear, and while
 * enabled the component listens to LevelsMap selection and reach events.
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
    public class TestLevelGUIReward : MonoBehaviour
    {
        private bool _isShow;
        /// <summary>
        /// Opens the reward-number panel; DrawToggleShowButton keeps this flag and _isShow from
        /// being set together.
        /// </summary>
        private bool _isShowLanguage;
        public DemoButton YesButton;
        public DemoButton NoButton;
        public GameObject ConfirmationView;

        public int SelectedLevelNumber;

        // Текстові поля для налаштування тестових параметрів.
        int _levelNumber = 1;
        /// <summary>
        /// Value written to the RG_number key; it is parsed from its text field on each pass
        /// outside the game scene.
        /// </summary>
        int _RewardGameNumber = 1;
        int _starsCount = 3;

        public void Awake()
        {
        }

        /// <summary>
        /// Subscribed here and removed in OnDisable, so each enable cycle holds one subscription
        /// and a disabled object stops receiving map events.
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

        public void OnGUI()
        {
            GUILayout.BeginVertical();
            {
                DrawToggleShowButton();

                if (_isShow && _isShowLanguage == false)
                {
                    DrawInputParameters();

                    // The scene name picks the tool set: menu shows only the input fields, game
                    // shows in-match cheats, and any other scene shows the map tools.
                    if (SceneManager.GetActiveScene().name != "menu")
                        if (SceneManager.GetActiveScene().name != "game")
                        {
                            // Loops from 1 to the child count of the object named Levels minus
                            // one, finding that object again on each pass; each write logs a line
                            // and stores the value under an R_Level key.
                            if (GUILayout.Button("Complete all  levels", GUILayout.Width(200), GUILayout.Height(50f)))
                                for (var i = 1; i < GameObject.Find("Levels").transform.childCount; i++)
                                    SaveLevelStarsCount(i, _starsCount);

                            if (GUILayout.Button("Complete " + _levelNumber + " level", GUILayout.Width(200), GUILayout.Height(50f)))
                                for (var i = 1; i <= _levelNumber; i++)
                                    SaveLevelStarsCount(i, _starsCount);

                            if (GUILayout.Button("Add 500 Gems", GUILayout.Width(200), GUILayout.Height(50f))) InitScriptName.InitScript.Instance.AddGems(500);
                            if (GUILayout.Button("Add 1 Lifes", GUILayout.Width(200), GUILayout.Height(50f))) InitScriptName.InitScript.Instance.AddLife(1);
                            // Button runs before the Lifes check, so it is always drawn, and only
                            // the AddLife(-1) call is skipped when the stored Lifes value is 0.
                            if (GUILayout.Button("Detract 1 Lifes", GUILayout.Width(200), GUILayout.Height(50f)) && PlayerPrefs.GetInt("Lifes") != 0) InitScriptName.InitScript.Instance.AddLife(-1);
                            // Deletes every PlayerPrefs key, including any stored language, and
                            // saves at once.
                            if (GUILayout.Button("PlayerPrefs CLEAR ALL", GUILayout.Width(200), GUILayout.Height(50f)))
                            {
                                PlayerPrefs.DeleteAll();
                                PlayerPrefs.Save();
                            }
                            if (GUILayout.Button("Clear all progress", GUILayout.Width(200), GUILayout.Height(50f)))
                                LevelsMap.ClearAllProgress();
                            if (GUILayout.Button("Open Next Stage", GUILayout.Width(200), GUILayout.Height(50f)))
                                LevelUnlockManager.instance.updateStage();
                        }
                        else if (SceneManager.GetActiveScene().name == "game")
                        {
                            if (GUILayout.Button("Add 500 Gems", GUILayout.Width(200), GUILayout.Height(50f))) InitScriptName.InitScript.Instance.AddGems(500);
                            if (GUILayout.Button("Add 1 Lifes", GUILayout.Width(200), GUILayout.Height(50f))) InitScriptName.InitScript.Instance.AddLife(1);
                            if (GUILayout.Button("Detract 1 Lifes", GUILayout.Width(200), GUILayout.Height(50f)) && PlayerPrefs.GetInt("Lifes") != 0) InitScriptName.InitScript.Instance.AddLife(-1);
                            // Zeroes LimitAmount before switching the status to GameOver.
                            if (GUILayout.Button("Game Over", GUILayout.Width(200), GUILayout.Height(50f))) { LevelData.LimitAmount = 0; GamePlay.Instance.GameStatus = GameState.GameOver; }
                            if (GUILayout.Button("Game Win", GUILayout.Width(200), GUILayout.Height(50f))) GamePlay.Instance.GameStatus = GameState.Win;
                            // Adds 10 to the stored count under the boost's string key and saves,
                            // then copies the stored value into InitScript so memory and storage
                            // agree.
                            if (GUILayout.Button("Colorball Add", GUILayout.Width(200), GUILayout.Height(50f))) { PlayerPrefs.SetInt(BoostType.ColorBallBoost + "", PlayerPrefs.GetInt(BoostType.ColorBallBoost + "") + 10); PlayerPrefs.Save(); InitScriptName.InitScript.Instance.ColorBallBoost = PlayerPrefs.GetInt(BoostType.ColorBallBoost + ""); }
                            if (GUILayout.Button("Fireball Add", GUILayout.Width(200), GUILayout.Height(50f))) { PlayerPrefs.SetInt(BoostType.FireBallBoost + "", PlayerPrefs.GetInt(BoostType.FireBallBoost + "") + 10); PlayerPrefs.Save(); InitScriptName.InitScript.Instance.FireBallBoost = PlayerPrefs.GetInt(BoostType.FireBallBoost + ""); }
                        }
                }

                // The RG button is drawn in every scene, but its input field is hidden in the game
                // scene, so there the button stores the last value parsed elsewhere, or 1 by
                // default.
                if (_isShowLanguage)
                {
                    //drawning input field
                    DrawInputParameters2();
                    //drawning button
                    if (GUILayout.Button("RG Number " + _RewardGameNumber, GUILayout.Width(200), GUILayout.Height(50f)))
                        PlayerPrefs.SetInt("RG_number", _RewardGameNumber);
                }
            }
            GUILayout.EndVertical();
        }

        /// <summary>
        /// Show and Change Reward Game Number appear only while both panels are closed; opening the
        /// reward panel leaves only its Hide button.
        /// </summary>
        void DrawToggleShowButton()
        {
            if (_isShowLanguage == false)
            {
                if (_isShow == false)
                {
                    if (GUILayout.Button("Show API tests", GUILayout.Width(200), GUILayout.Height(100)))
                        _isShow = true;
                    if (GUILayout.Button("Change Reward Game Number", GUILayout.Width(200), GUILayout.Height(100)))
                        _isShowLanguage = true;
                }

                if (_isShow)
                    if (GUILayout.Button("Hide API tests", GUILayout.Width(200), GUILayout.Height(100)))
                        _isShow = false;
            }

            if (_isShowLanguage)
                if (GUILayout.Button("Hide RewardGameNumber", GUILayout.Width(200), GUILayout.Height(100)))
                    _isShowLanguage = false;
        }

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

        /// <summary>
        /// Uses the same parse cycle as the level field: TryParse sets _RewardGameNumber to 0 when
        /// the text is empty, not numeric or outside int range.
        /// </summary>
        void DrawInputParameters2()
        {
            if (SceneManager.GetActiveScene().name != "game")
            {
                GUILayout.BeginHorizontal();
                GUILayout.Label("Reward Game Number:", GUILayout.Width(50), GUILayout.Height(50));
                int.TryParse(GUILayout.TextField(_RewardGameNumber.ToString(), 10, GUILayout.Width(80)), out _RewardGameNumber);
                GUILayout.EndHorizontal();
            }
        }

        string GetLevelKey(int number)
        {
            // The R_ prefix keeps these keys apart from the Level keys without it; 12 gives
            // R_Level.012.StarsCount.
            return string.Format("R_Level.{0:000}.StarsCount", number);
        }

        /// <summary>
        /// Returns a fixed pattern that does not depend on storage: level 5 gives 5 % 3 + 1 = 3,
        /// and levels above 10 give 0.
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
            // Logs each write, so Complete all levels prints one line per level.
            Debug.Log(string.Format("Stars count {0} of level {1} saved.", starsCount, level));
            PlayerPrefs.SetInt(GetLevelKey(level), starsCount);
        }

        public void ClearLevelProgress(int level)
        {
        }

        /// <summary>
        /// Records the number only when confirmation is enabled and keeps the last value otherwise.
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
        /// Closes the view before calling GoToLevel with the stored number.
        /// </summary>
        void OnYesButtonClick(object sender, EventArgs e)
        {
            ConfirmationView.SetActive(false);
            LevelsMap.GoToLevel(SelectedLevelNumber);
        }
    }

}
