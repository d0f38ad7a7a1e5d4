/*
 * Drives the game's UI panels and buttons, and moves the player between the menu, map, reward map
 * and game scenes. One component class sits on many panels, and most methods branch on the name of
 * the GameObject that holds them, so renaming a panel in the hierarchy changes which branch runs.
 * Scene changes go through coroutines that show a loading overlay, wait a fixed time and then load
 * a scene. Player progress is kept in PlayerPrefs keys that other scripts share. Among them are
 * OpenLevel (the selected level), lastOpenedLevel (the furthest level reached), RewadLevels (5
 * marks reward-map mode), LevelStars, Gems and BoostTutorial. Panels are reached by path under the
 * object named "Canvas", and gem, life and boost counts live in InitScript.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using System;
using System.Text;
using Facebook.Unity;
using Firebase.Analytics;
using com.adjust.sdk;

/// <summary>
/// Fields are per instance, so values such as starEnd, starScoreReal or onceClick belong to the one
/// panel that holds this component. Another panel's copy of the class does not see them.
/// </summary>
public class AnimationManager : MonoBehaviour {

	/// <summary>
	/// Set to true by ShootStar for each star it animates, and cleared by Start and
	/// ActivateDoubleStar. It is public, so other components can read it.
	/// </summary>
	public bool shootStar;

	int totalLevel = 1275;

    bool WaitForPickupFriends;
    bool WaitForAksFriends;
    public int lastOpenedLevel;
    string progressionStatus;
    string progression01;
    string progression02;
    bool inapp_close;

    /// <summary>
    /// Assigned in MenuComplete to the Animation on MenuComplete/Gems/Image. ShootStar declares a
    /// local GameObject with the same name, so that method does not touch this field.
    /// </summary>
    Animation star;

    Dictionary<string, string> parameters;
    /// <summary>
    /// When true, OnEnable plays the first swish clip each time the panel is shown. Clear it in the
    /// inspector for panels that should appear silently.
    /// </summary>
    public bool PlayOnEnable = true;
    /// <summary>
    /// Records the OpenLevel value at the moment a move to the game scene is started. The branches
    /// of Play and Next set it, but not every branch that starts GotoGame does.
    /// </summary>
    public int LevelDegeri;

    /// <summary>
    /// The gem total shown on the level-complete panel. MenuComplete loads it from the "Gems" pref,
    /// and ShootStar counts it up by one per earned star. The two have to run in that order on the
    /// same instance.
    /// </summary>
    int starEnd;
    /// <summary>
    /// Text of MenuComplete/Gems/GemsEnd, cached by MenuComplete. ShootStar writes to it, so
    /// ShootStar needs MenuComplete to have run on this instance first.
    /// </summary>
    Text Starscores;
    /// <summary>
    /// Stars earned beyond the level's previous best, computed as mainscript.Instance.stars minus
    /// the LevelStars pref. For example, 3 stars now against a best of 1 gives 2 gems. A result of
    /// zero or less grants nothing.
    /// </summary>
    public int starScoreReal;
    /// <summary>
    /// When true, ShootStar also reports the gems under the rewarded-video source.
    /// CloseMenuComplete, Next and the MenuComplete case of Play clear it.
    /// </summary>
    public bool rewardedEvent;
    bool levelRply;
    /// <summary>
    /// Tag of the ball sitting in the catapult, captured just before a color or fire boost is
    /// spent. A later cancel uses it to give the ball its old color back. OpenBoostShop refuses to
    /// open while it equals "Ball".
    /// </summary>
    string lastBallColor;

    public delegate void GameStateEvents();
    /// <summary>
    /// Raised from the MenuComplete coroutine and from Play on the MenuGameOver panel, and only
    /// while the Facebook SDK reports a login. The null checks cover the case where nothing has
    /// subscribed.
    /// </summary>
    public static event GameStateEvents OnMenuComplete;

    static string applink = "https://bnc.lt/farm_bubbles";

    /// <summary>
    /// Resets shootStar. If the remove-ads purchase flag is set, it also searches the whole subtree
    /// under this object and hides every node that carries one of the four ad-related names.
    /// </summary>
    public void Start(){
        shootStar = false;
        if(AdUtils.getIsRemoveAd()){
            
            // The search starts at this component's own transform, so only ad buttons nested under
            // this panel are hidden. Ad buttons elsewhere on the canvas stay visible.
            Transform root = this.transform;
            deactiveComponent(root,"RemoveAds");
            deactiveComponent(root,"noads (2)");
            deactiveComponent(root,"noads (1)");
            deactiveComponent(root, "noads");
        }
    }
	/// <summary>
	/// Only the MenuPlay panel does anything here. Every frame it re-syncs the offline-leaderboard
	/// badge with the Facebook login state. It also redraws the star icons from the saved best
	/// result of the selected level, so a new login or a saved result shows up without reopening
	/// the panel.
	/// </summary>
	void Update () {
        if (this.name == "MenuPlay")
        {
            if (FB.IsLoggedIn)
            {
                GameObject.Find("Canvas").transform.transform.Find("MenuPlay").transform.Find("Leadboardoffline").gameObject.SetActive(false);
            }
            else
            {
                GameObject.Find("Canvas").transform.transform.Find("MenuPlay").transform.Find("Leadboardoffline").gameObject.SetActive(true);
            }

            // All three star icons are hidden first, so showing a level with fewer stars does not
            // leave icons lit from a level shown earlier.
            for (int i = 1; i <= 3; i++)
            {
                transform.Find("Image").Find("Star" + i).gameObject.SetActive(false) ;
            }
            // The normal and reward maps keep their stars under separate keys. When RewadLevels is
            // 5, the count comes from R_Level.xxx and OpenLevel_reward instead of Level.xxx and
            // OpenLevel.
            if (PlayerPrefs.GetInt("RewadLevels") != 5)
            {
                // The level number is zero-padded to three digits. For example, OpenLevel 7 reads
                // "Level.007.StarsCount", and a missing key yields 0, which leaves all stars
                // hidden.
                int starsCount = PlayerPrefs.GetInt(string.Format("Level.{0:000}.StarsCount", PlayerPrefs.GetInt("OpenLevel")), 0);
                if (starsCount > 0)
                {
                    // Turns on Star1 through StarN. A saved count above 3 would need a Star4
                    // child, and the hide loop above never resets one.
                    for (int i = 1; i <= starsCount; i++)
                    {
                        transform.Find("Image").Find("Star" + i).gameObject.SetActive(true);
                    }
                }
                else
                {
                    for (int i = 1; i <= 3; i++)
                    {
                        transform.Find("Image").Find("Star" + i).gameObject.SetActive(false);
                    }
                }
               
            }
            else
            {
                // Same lookup for reward-map levels. For example, OpenLevel_reward 4 reads
                // "R_Level.004.StarsCount".
                int starsCount = PlayerPrefs.GetInt(string.Format("R_Level.{0:000}.StarsCount", PlayerPrefs.GetInt("OpenLevel_reward")), 0);
                if (starsCount > 0)
                {
                    for (int i = 1; i <= starsCount; i++)
                    {
                        transform.Find("Image").Find("Star" + i).gameObject.SetActive(true);
                    }
                }
                else
                {
                    for (int i = 1; i <= 3; i++)
                    {
                        transform.Find("Image").Find("Star" + i).gameObject.SetActive(false);
                    }
                }

            }

        }
	}
    /// <summary>
    /// Runs every time the panel is shown. It plays the swish sound and then does setup that
    /// depends on the panel's name: showing the boost tutorial or picking which cross-promotion
    /// animation to display.
    /// </summary>
    void OnEnable()
    {

        if (PlayOnEnable && SoundBase.Instance != null)
        {
            SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.swish[0]);
        }

        // BoostTutorial works as a small state machine. Play on MenuPlay moves it from 1 to 2 and
        // from 3 to 4, and CloseMenu on MenuPlay moves it from 1 to 0 and from 3 to 2. The
        // tutorial overlay reopens here only in states 0 and 2.
        if (this.name == "MenuPlay" && (PlayerPrefs.GetInt("BoostTutorial") == 0 || PlayerPrefs.GetInt("BoostTutorial") == 2))
            GameObject.Find("Canvas").transform.Find("BoostTutorial").gameObject.SetActive(true);
        if (this.name == "CrossPromoButtonNew")
        {
            // Random.Range with int arguments excludes the upper bound, so crossPromo is 0 to 3
            // and the default case never runs.
            int crossPromo = UnityEngine.Random.Range(0, 4);
            switch (crossPromo)
            {
                case 0:
                    // SetAsLastSibling draws the chosen animation above its siblings. The frame is
                    // moved last afterwards so it still sits on top of whichever animation was
                    // picked.
                    GameObject.Find("Canvas/Cross2/Cross/FriendsAnimation").transform.SetAsLastSibling();
                    break;
                case 1:
                    GameObject.Find("Canvas/Cross2/Cross/GummyAnimation").transform.SetAsLastSibling();
                    break;
                case 2:
                    GameObject.Find("Canvas/Cross2/Cross/PoplandAnimation").transform.SetAsLastSibling();
                    break;
                case 3:
                    GameObject.Find("Canvas/Cross2/Cross/SolitaireAnimation").transform.SetAsLastSibling();
                    break;
                default:

                    break;
            }
            GameObject.Find("Canvas/Cross2/Cross/CrossFrame").transform.SetAsLastSibling();
        }

        // All four animation children are hidden before one is turned back on, so exactly one
        // shows each time the panel opens. The case-to-child order here differs from the button
        // branch above.
        if (this.name == "CrossPromoNew")
        {
            int crossPromo =UnityEngine.Random.Range(0,4);
            GameObject.Find("Canvas/CrossPromoNew/FriendsAnimation").gameObject.SetActive(false);
            GameObject.Find("Canvas/CrossPromoNew/GummyAnimation").gameObject.SetActive(false);
            GameObject.Find("Canvas/CrossPromoNew/PoplandAnimation").gameObject.SetActive(false);
            GameObject.Find("Canvas/CrossPromoNew/SolitaireAnimation").gameObject.SetActive(false);

            switch(crossPromo)
            {           
                case 0:
                    GameObject.Find("Canvas/CrossPromoNew/PoplandAnimation").gameObject.SetActive(true);
                    break;
                case 1:
                    GameObject.Find("Canvas/CrossPromoNew/GummyAnimation").gameObject.SetActive(true);
                    break;
                case 2:
                    GameObject.Find("Canvas/CrossPromoNew/FriendsAnimation").gameObject.SetActive(true);
                    break;
                case 3:
                    GameObject.Find("Canvas/CrossPromoNew/SolitaireAnimation").gameObject.SetActive(true);
                    break;
                default:

                    break;
            }
        }

        if (this.name == "CrossMenuComplete4")
        {
            // In the game scene the panel keeps whatever animation state it already had. Outside
            // it, one of the four is picked at random the same way as for CrossPromoNew.
            if (SceneManager.GetActiveScene().name != "game")
            {
                int crossPromo = UnityEngine.Random.Range(0, 4);
                GameObject.Find("Canvas/CrossMenuComplete4/FriendsAnimation").gameObject.SetActive(false);
                GameObject.Find("Canvas/CrossMenuComplete4/GummyAnimation").gameObject.SetActive(false);
                GameObject.Find("Canvas/CrossMenuComplete4/PoplandAnimation").gameObject.SetActive(false);
                GameObject.Find("Canvas/CrossMenuComplete4/SolitaireAnimation").gameObject.SetActive(false);

                switch (crossPromo)
                {
                    case 0:
                        GameObject.Find("Canvas/CrossMenuComplete4/PoplandAnimation").gameObject.SetActive(true);
                        break;
                    case 1:
                        GameObject.Find("Canvas/CrossMenuComplete4/GummyAnimation").gameObject.SetActive(true);
                        break;
                    case 2:
                        GameObject.Find("Canvas/CrossMenuComplete4/FriendsAnimation").gameObject.SetActive(true);
                        break;
                    case 3:
                        GameObject.Find("Canvas/CrossMenuComplete4/SolitaireAnimation").gameObject.SetActive(true);
                        break;
                    default:

                        break;
                }
            }

        }
    }

    public void ShowAskForLives()
    {
        GameObject.Find("Canvas").transform.Find("AskForLives").gameObject.SetActive(true);
    }

    /// <summary>
    /// Sends two analytics events for a finished level. The first fires only when the player has
    /// just gone past their furthest level and that furthest level is one of the listed milestones.
    /// The second is a star/score event sent while the level-complete panel is visible in the game
    /// scene.
    /// </summary>
    public void LevelFinishedAnalytics()
    {
        // MenuComplete calls this before its first yield, and StartCoroutine runs a coroutine up
        // to its first yield at once. So when this comes from OnFinished, the test sees
        // lastOpenedLevel before OnFinished raises it.
        if (PlayerPrefs.GetInt("OpenLevel") > PlayerPrefs.GetInt("lastOpenedLevel"))
        {
            // The value sent is a milestone index that follows the case order. For example, a
            // lastOpenedLevel of 39 with OpenLevel 40 sends 1, and 549 sends 5. The cases 999,
            // 1149 and 1299 all send 8. Any other level sends nothing.
            switch (PlayerPrefs.GetInt("lastOpenedLevel"))
            {
                case 39:
                    Analytics.CustomEvent("rewardBtn_open", new Dictionary<string, object>
                    {
                        { "reward_game_int", 1 },
                        { "reward_game", 1 },

                    });
                    break;
                case 139:
                    Analytics.CustomEvent("rewardBtn_open", new Dictionary<string, object>
                    {
                        { "reward_game_int", 2 },
                        { "reward_game", 2 },

                    });
                    break;
                case 249:
                    Analytics.CustomEvent("rewardBtn_open", new Dictionary<string, object>
                    {
                        { "reward_game_int", 3 },
                        { "reward_game", 3 },

                    });
                    break;
                case 399:
                    Analytics.CustomEvent("rewardBtn_open", new Dictionary<string, object>
                    {
                        { "reward_game_int", 4 },
                        { "reward_game", 4 },

                    });
                    break;
                case 549:
                    Analytics.CustomEvent("rewardBtn_open", new Dictionary<string, object>
                    {
                        { "reward_game_int", 5 },
                        { "reward_game", 5 },

                    });
                    break;
                case 699:
                    Analytics.CustomEvent("rewardBtn_open", new Dictionary<string, object>
                    {
                        { "reward_game_int", 6 },
                        { "reward_game", 6 },

                    });
                    break;
                case 849:
                    Analytics.CustomEvent("rewardBtn_open", new Dictionary<string, object>
                    {
                        { "reward_game_int", 7 },
                        { "reward_game", 7 },

                    });
                    break;
                case 999:
                    Analytics.CustomEvent("rewardBtn_open", new Dictionary<string, object>
                    {
                        { "reward_game_int", 8 },
                        { "reward_game", 8 },

                    });
                    break;
                case 1149:
                    Analytics.CustomEvent("rewardBtn_open", new Dictionary<string, object>
                    {
                        { "reward_game_int", 8 },
                        { "reward_game", 8 },

                    });
                    break;
                case 1299:
                    Analytics.CustomEvent("rewardBtn_open", new Dictionary<string, object>
                    {
                        { "reward_game_int", 8 },
                        { "reward_game", 8 },

                    });
                    break;
                case 1449:
                    Analytics.CustomEvent("rewardBtn_open", new Dictionary<string, object>
                    {
                        { "reward_game_int", 9 },
                        { "reward_game", 9 },

                    });
                    break;
                case 1549:
                    Analytics.CustomEvent("rewardBtn_open", new Dictionary<string, object>
                    {
                        { "reward_game_int", 10 },
                        { "reward_game", 10 },

                    });
                    break;
                case 1649:
                    Analytics.CustomEvent("rewardBtn_open", new Dictionary<string, object>
                    {
                        { "reward_game_int", 11 },
                        { "reward_game", 11 },

                    });
                    break;
                case 1749:
                    Analytics.CustomEvent("rewardBtn_open", new Dictionary<string, object>
                    {
                        { "reward_game_int", 12 },
                        { "reward_game", 12 },

                    });
                    break;
                case 1849:
                    Analytics.CustomEvent("rewardBtn_open", new Dictionary<string, object>
                    {
                        { "reward_game_int", 13 },
                        { "reward_game", 13 },

                    });
                    break;
                case 1899:
                    Analytics.CustomEvent("rewardBtn_open", new Dictionary<string, object>
                    {
                        { "reward_game_int", 14 },
                        { "reward_game", 14 },

                    });
                    break;
                case 1949:
                    Analytics.CustomEvent("rewardBtn_open", new Dictionary<string, object>
                    {
                        { "reward_game_int", 15 },
                        { "reward_game", 15 },

                    });
                    break;
                case 1999:
                    Analytics.CustomEvent("rewardBtn_open", new Dictionary<string, object>
                    {
                        { "reward_game_int", 16 },
                        { "reward_game", 16 },

                    });
                    break;
                default:

                    break;

            }
        }

        if (SceneManager.GetActiveScene().name == "game")
        {
            // Only when MenuComplete is showing. A game over routed through CloseMenu therefore
            // sends just the milestone part above.
            if (GameObject.Find("Canvas").transform.transform.Find("MenuComplete").gameObject.activeSelf)
            {
                // The event name carries the star count. For example, 2 stars with a score of 8400
                // reports "Level_Star2" with 8400.
                FireEvents.Instance.AnalyticsLevelDesign("Level_Star" + mainscript.Instance.stars.ToString(), mainscript.Score);
            }
        }     
    }

    /// <summary>
    /// On the MenuComplete panel, starts the star-reveal and score count-up coroutines side by
    /// side. It then raises the stored furthest level for whichever map mode is active.
    /// </summary>
    public void OnFinished()
    {
        
        if(this.name == "MenuComplete")
        {
            // A replay is flagged when the selected level equals the furthest level reached. This
            // is checked before the furthest level is updated below.
            if (PlayerPrefs.GetInt("OpenLevel") == PlayerPrefs.GetInt("lastOpenedLevel"))
            {
                levelRply = true;
            }

            // The two coroutines run side by side. MenuComplete reveals the stars and gems, and
            // MenuCompleteScoring counts the score up, so neither waits for the other.
            StartCoroutine(MenuComplete());       
            StartCoroutine(MenuCompleteScoring());



            if (PlayerPrefs.GetInt("RewadLevels") == 5)
            {

                // Uses >= so finishing the current furthest reward level rewrites the same value,
                // and finishing a lower one leaves it unchanged.
                if (PlayerPrefs.GetInt("OpenLevel_reward") >= PlayerPrefs.GetInt("lastOpenedLevel_rewarded"))
                {
                    PlayerPrefs.SetInt("lastOpenedLevel_rewarded", PlayerPrefs.GetInt("OpenLevel_reward"));
                }


            }
            else
            {
                if (PlayerPrefs.GetInt("OpenLevel") >= PlayerPrefs.GetInt("lastOpenedLevel"))
                {
                    // For example, finishing level 12 with a best of 11 stores 12. When logged in
                    // to Facebook, 13 is then sent as the player's next level. Finishing level 5
                    // with a best of 12 changes nothing and sends nothing.
                    PlayerPrefs.SetInt("lastOpenedLevel", PlayerPrefs.GetInt("OpenLevel"));
                    var nextLevel = PlayerPrefs.GetInt("lastOpenedLevel");
                    nextLevel = nextLevel + 1;
                    if (FB.IsLoggedIn)
                    {
                        NetworkManager.dataManager.SetPlayerLevel(nextLevel);
                    }

                }
            }
            


        }
       
    }
    public void TakeSSonMap()
    {
        
    }
    /// <summary>
    /// Fills the share panel. It saves a new per-level best score, shows the high-score badge and
    /// the earned stars, and writes the level label in the chosen game language.
    /// </summary>
    public void TakeSS()
    {
       
		// The best score is stored under "Score" followed by the level number, for example
		// "Score17". A score equal to the stored best does not count as a new high score, so the
		// badge stays hidden.
		if (PlayerPrefs.GetInt("Score" + mainscript.Instance.currentLevel) < mainscript.Score){
			PlayerPrefs.SetInt("Score" + mainscript.Instance.currentLevel, mainscript.Score);
			GameObject.Find("Canvas").transform.transform.Find("MenuShare").transform.Find("Image").transform.Find("HighScore").gameObject.SetActive(true);
		} else {
			GameObject.Find("Canvas").transform.transform.Find("MenuShare").transform.Find("Image").transform.Find("HighScore").gameObject.SetActive(false);
		}
       
        // Turns on Star1 up to the number of stars earned. Star icons with higher numbers are left
        // in whatever state they already had.
        for (int i = 1; i <= mainscript.Instance.stars; i++)
        {
            GameObject.Find("Canvas").transform.transform.Find("MenuShare").transform.Find("Image").Find("Star" + i).gameObject.SetActive(true);
        }

        Text score = GameObject.Find("Canvas").transform.transform.Find("MenuShare").transform.Find("Image").Find("Scores").GetComponent<Text>();
        Text level = GameObject.Find("Canvas").transform.transform.Find("MenuShare").transform.Find("Image").Find("Level").GetComponent<Text>();
        score.text = mainscript.Score + "";
        // The label text comes from the GameLanguage pref. A language not in this list, or an
        // empty pref, leaves the label's previous text in place.
        switch (PlayerPrefs.GetString("GameLanguage"))
        {
            case "Turkish":
                level.text = "Level " + PlayerPrefs.GetInt("OpenLevel");
                break;
            case "French":
                level.text = "Niveau " + PlayerPrefs.GetInt("OpenLevel");
                break;
            case "Spanish":
                level.text = "Nivel " + PlayerPrefs.GetInt("OpenLevel");
                break;
            case "Japanese":
                level.text = "レベル " + PlayerPrefs.GetInt("OpenLevel");
                break;
            case "Portuguese":
                level.text = "Nível " + PlayerPrefs.GetInt("OpenLevel");
                break;
            case "Chinese":
                level.text = "级 " + PlayerPrefs.GetInt("OpenLevel");
                break;
            case "Korean":
                level.text = "레벨 " + PlayerPrefs.GetInt("OpenLevel");
                break;
            case "Russian":
                level.text = "УРОВЕНЬ " + PlayerPrefs.GetInt("OpenLevel");
                break;
            case "Arabic":
                level.text = "مستوى " + PlayerPrefs.GetInt("OpenLevel");
                break;
            case "German":
                level.text = "Level " + PlayerPrefs.GetInt("OpenLevel");
                break;
            case "English":
                level.text = "Level " + PlayerPrefs.GetInt("OpenLevel");
                break;
            case "Italian":
                level.text = "LIVELLO " + PlayerPrefs.GetInt("OpenLevel");
                break;
        }
    }
    /// <summary>
    /// Level-complete presentation. It works out the gems earned, reveals the earned stars one by
    /// one, shows the Next button, then starts the gem animation and updates the leaderboard badge.
    /// Nothing runs while the share confirmation panel is open.
    /// </summary>
    IEnumerator MenuComplete()
    {
        if (!GameObject.Find("Canvas").transform.transform.Find("Share").transform.Find("sharedSurePanel").gameObject.activeSelf)
        {
            // Computed here before any yield, so ShootStar and the rewarded-video flow read the
            // current level's value.
            starScoreReal = mainscript.Instance.stars - PlayerPrefs.GetInt("LevelStars");

            LevelFinishedAnalytics();

            Starscores = GameObject.Find("Canvas").transform.transform.Find("MenuComplete").transform.Find("Gems").transform.Find("GemsEnd").GetComponent<Text>();
            // starEnd starts from the saved gem total. ShootStar then counts it up on screen one
            // earned star at a time.
            starEnd = PlayerPrefs.GetInt("Gems");




            // Each star appears, then 0.2 seconds pass before its hit sound plays. For example, 3
            // stars take about 0.6 seconds before the Next button appears.
            for (int i = 1; i <= mainscript.Instance.stars; i++)
            {
                transform.Find("Image").Find("Star" + i).gameObject.SetActive(true);
                yield return new WaitForSeconds(0.2f);
                SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.hit);
            }
            GameObject.Find("Canvas").transform.transform.Find("MenuComplete").transform.Find("Image").transform.Find("Next").gameObject.SetActive(true);

            star = GameObject.Find("Canvas").transform.transform.Find("MenuComplete").transform.Find("Gems").transform.Find("Image").gameObject.GetComponent<Animation>();
          
            if (starScoreReal > 0)
            {

                // Started by name, so it can also be stopped with StopCoroutine("ShootStar"). It
                // runs up to its first yield at once, adding the gems and lighting the first star
                // before the code below continues.
                StartCoroutine("ShootStar");
                GameObject.Find("Canvas").transform.Find("MenuComplete").GetComponent<menucomptuto>().RewardedObjectControl();
                Debug.Log(starScoreReal + "  kadar yıldız");

                FireEvents.Instance.AnalyticsEarnGems("Source_LevelWin", PlayerPrefs.GetInt("OpenLevel"), starScoreReal);

            }
            // By this point ShootStar may already have raised starEnd by one, so the label shows
            // the total including the first earned star.
            Starscores.text = starEnd.ToString();
           if (FB.IsLoggedIn)
            {
                if (OnMenuComplete != null) OnMenuComplete();
            }

            if (FB.IsLoggedIn)
            {
                GameObject.Find("Canvas").transform.transform.Find("MenuComplete").transform.Find("Leadboardoffline").gameObject.SetActive(false);




            }
            else {
                GameObject.Find("Canvas").transform.transform.Find("MenuComplete").transform.Find("Leadboardoffline").gameObject.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Adds the newly earned gems to the player's balance in one step. It then animates them one
    /// per 0.6 seconds, flying a star out of each star slot above the previous best and ticking the
    /// on-screen total. It needs MenuComplete to have cached Starscores and set starEnd on this
    /// instance.
    /// </summary>
    public IEnumerator ShootStar()
    {
        if (rewardedEvent)
        {
            FireEvents.Instance.AnalyticsEarnGems("Source_RewardedVideoLevelWin", PlayerPrefs.GetInt("OpenLevel"), starScoreReal);
            
        }

        if (starScoreReal > 0)
        {
            // The whole grant is added before the loop, so the balance is correct even if the
            // animation is cut short.
            InitScriptName.InitScript.Gems = InitScriptName.InitScript.Gems + starScoreReal;
            for (int i = 1; i <= starScoreReal; i++)
            {
                starEnd = starEnd + 1;
                Starscores.text = starEnd.ToString();
                // Picks the stars above the previous best. For example, with LevelStars 1 and
                // starScoreReal 2, the loop animates Star2 and then Star3.
                GameObject star = transform.Find("Image").Find("Star" + (PlayerPrefs.GetInt("LevelStars") + i)).gameObject;
                shootStar = true;
                StartCoroutine(InOutManager.instance.gameWin(star));
                SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.hit);

                yield return new WaitForSeconds(0.6f);
            }
        }
        
    }
    /// <summary>
    /// Runs ShootStar a second time with the same starScoreReal, which adds that many gems again
    /// and continues the on-screen count from the current starEnd.
    /// </summary>
    public void DoubleStarShoot()
    {
        StartCoroutine("ShootStar");
    }
    /// <summary>
    /// Shows the double-reward button on the level-complete panel and clears shootStar.
    /// </summary>
    void ActivateDoubleStar()
    {
        GameObject.Find("Canvas").transform.transform.Find("MenuComplete").transform.Find("DoubleStar").gameObject.SetActive(true);
        shootStar = false;
    }
    /// <summary>
    /// Counts the score label up in steps of 1500 and then writes the exact score. For example,
    /// 4000 shows 0, 1500 and 3000 before the final 4000, and a score of 0 shows 0 twice.
    /// </summary>
    IEnumerator MenuCompleteScoring()
    {
        Text scores = transform.Find("Image").Find("Scores").GetComponent<Text>();
        for (int i = 0; i <= mainscript.Score; i += 1500)
        {
            scores.text = i + "";
            // The wait is shorter than a frame, so each yield lasts about one frame and the count
            // advances one step per frame.
            yield return new WaitForSeconds(0.00001f);
        }
        scores.text = mainscript.Score + "";
    }
    public IEnumerator Close()
    {
        yield return new WaitForSeconds(0.5f);
    }
    /// <summary>
    /// Leaves the level-complete panel for the map. It records the exit time and ends the ad
    /// session unless ads were removed.
    /// </summary>
    public void CloseMenuComplete()
    {
        rewardedEvent = false;
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.Close);
        StartCoroutine(GotoMap());
        // DateTime.Now.ToString() follows the current culture's format, so anything parsing
        // DateOfExit2 has to use the same culture.
        PlayerPrefs.SetString("DateOfExit2", System.DateTime.Now.ToString());
        if(!AdUtils.getIsRemoveAd()){
            AdUtils.finishSession();
        }
    }
    /// <summary>
    /// Leaves the game-over panel for the map. It hides the large chick image first so it is not
    /// visible when the panel is next shown.
    /// </summary>
    public void CloseMenuGameOver()
    {

        if (GameObject.Find("Canvas").transform.Find("MenuGameOver").transform.Find("Image").transform.Find("chick_big").gameObject.activeSelf)
        {
            GameObject.Find("Canvas").transform.Find("MenuGameOver").transform.Find("Image").transform.Find("chick_big").gameObject.SetActive(false);

        }

        StartCoroutine(GotoMap());
        PlayerPrefs.SetString("DateOfExit2", System.DateTime.Now.ToString());
    }
    public void CloseMenuBoostShopSingle()
    {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click01);
        gameObject.SetActive(false);
    }
    /// <summary>
    /// General close handler. The switch on this panel's name runs any follow-up for that panel:
    /// reopening another panel, showing an ad or updating prefs. After the switch, every caller
    /// gets the shared tail: it lifts a pause, hides this panel and shows the map's level list on
    /// map scenes.
    /// </summary>
    public void CloseMenu()
    {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click01);
        switch (gameObject.name)
        {

            // Closing the campaign shop returns to the game-over panel.
            case "CampaignShop":
                GameObject.Find("Canvas").transform.transform.Find("MenuGameOver").gameObject.SetActive(true);
                break;
            // Closing the pre-game-over offer may show an interstitial, resets the in-game boosts,
            // sends level analytics and then opens the game-over panel through ShowGameOver.
            case "MenuPreGameOver":

                if (PlayerPrefs.GetInt("RewadLevels") != 5)
                {
                    // On the normal map, ads apply only from level 6 and when remove_ads is 0. The
                    // reward map skips the level limit.
                    if (PlayerPrefs.GetInt("remove_ads") == 0 && mainscript.Instance.currentLevel >= 6)
                    {
                        if (menupregameover.WatchRewarded == false)
                        {
                            // If the player did not watch a rewarded video and adShowFunc is 1, an
                            // interstitial is shown when one is loaded. Otherwise adShowFunc is
                            // set to 1, so the first eligible close only arms the flag and a later
                            // close can show the ad.
                            if (PlayerPrefs.GetInt("adShowFunc") == 1)
                            {
                                if (AMR.AMRSDK.isInterstitialReady())
                                {
                                    AMR.AMRSDK.showInterstitial();
                                }

                            }
                            else
                            {
                                PlayerPrefs.SetInt("adShowFunc", 1);
                            }
                        }
                        else
                        {
                            PlayerPrefs.SetInt("adShowFunc", 1);
                        }
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("remove_ads") == 0)
                    {
                        if (menupregameover.WatchRewarded == false)
                        {
                            if (PlayerPrefs.GetInt("adShowFunc") == 1)
                            {
                                if (AMR.AMRSDK.isInterstitialReady())
                                {
                                    AMR.AMRSDK.showInterstitial();
                                }

                            }
                            else
                            {
                                PlayerPrefs.SetInt("adShowFunc", 1);
                            }
                        }
                        else
                        {
                            PlayerPrefs.SetInt("adShowFunc", 1);
                        }
                    }
                }

                BoostVariables.resetBoostsGame();

                LevelFinishedAnalytics();
                ShowGameOver();

                break;
            case "MenuShare":
                GameObject.Find("Canvas").transform.transform.Find("MenuShare").gameObject.SetActive(false);
                GameObject.Find("Canvas").transform.transform.Find("MenuComplete").gameObject.SetActive(true);
                break;
            // The result depends on the scene. On a map scene the life shop reopens. In the game
            // scene the continue offer reopens. In the menu scene the switch does nothing, and the
            // panel is only hidden by the shared tail.
            case "LiveReward":

                if ((SceneManager.GetActiveScene().name != "menu") && (SceneManager.GetActiveScene().name != "game"))
                {
                    GameObject.Find("Canvas").transform.transform.Find("LiveReward").gameObject.SetActive(false);

                    GameObject.Find("Canvas").transform.transform.Find("LiveShop").gameObject.SetActive(true);
                }
                if (SceneManager.GetActiveScene().name == "game")
                {
                    GameObject.Find("Canvas").transform.transform.Find("LiveReward").gameObject.SetActive(false);
                    GameObject.Find("Canvas").transform.transform.Find("MenuPreGameOver").gameObject.SetActive(true);
                }

                break;

            case "RemoveAdsShop":              
                {
                    // During a paused game the remove-ads shop was opened from settings, so
                    // closing it there does not bring back the level-complete panel.
                    if (SceneManager.GetActiveScene().name == "game" && GamePlay.Instance.GameStatus != GameState.Pause)
                    {
                        GameObject.Find("Canvas").transform.transform.Find("MenuComplete").gameObject.SetActive(true);
                    }
                }
                break;
            case "GemsShop":
                // On map scenes, closing the gem shop also hides the play, single boost shop and
                // boost tutorial panels that may have opened it.
                if ((SceneManager.GetActiveScene().name != "menu") && (SceneManager.GetActiveScene().name != "game"))
                {
                    if (GameObject.Find("Canvas").transform.Find("MenuPlay").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("MenuPlay").gameObject.SetActive(false);
                    }
                    if (GameObject.Find("Canvas").transform.Find("BoostShopSingle").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("BoostShopSingle").gameObject.SetActive(false);
                    }
                    if (GameObject.Find("Canvas").transform.Find("BoostTutorial").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("BoostTutorial").gameObject.SetActive(false);
                    }
                }

                GameObject.Find("Canvas").transform.Find("GemsShop").gameObject.SetActive(false);
              
                break;

            case "CrownPopUp":
                // Selects the level after the furthest one reached. For example, a furthest level
                // of 20 opens the play panel on 21, and the crown timer is shown again.
                PlayerPrefs.SetInt("OpenLevel", PlayerPrefs.GetInt("lastOpenedLevel") + 1);
                GameObject.Find("Canvas").transform.Find("CrownGameButton").transform.Find("Image").transform.Find("time").transform.Find("Timer").gameObject.SetActive(true);
                GameObject.Find("Canvas").transform.Find("MenuPlay").gameObject.SetActive(true);
                break;


            case "LiveShop":

                {
                    if ((SceneManager.GetActiveScene().name != "menu"))
                    {
                        if ((SceneManager.GetActiveScene().name != "game") && GameObject.Find("Canvas").transform.Find("BoostTutorial").gameObject.activeSelf)
                        {
                            GameObject.Find("Canvas").transform.Find("BoostTutorial").gameObject.SetActive(false);
                        }
                    }
                }

                break;
            case "MenuPlay":
                // Boosts picked on the play panel are reset when it closes without playing, and
                // the tutorial state moves from 1 to 0 or from 3 to 2. The states are described at
                // OnEnable.
                BoostVariables.resetBoostsMap();
                if (PlayerPrefs.GetInt("BoostTutorial") == 1)
                {
                    PlayerPrefs.SetInt("BoostTutorial", 0);
                }
                else
                {
                    if (PlayerPrefs.GetInt("BoostTutorial") == 3)
                    {
                        PlayerPrefs.SetInt("BoostTutorial", 2);
                    }
                }
                break;
            case "RewardPopup":
                GameObject.Find("Canvas").transform.Find("RewardGame").transform.Find("RewardGame").transform.Find("time").transform.Find("Timer").gameObject.SetActive(true);
                break;
            case "Leadboardoffline":
                GameObject.Find("Canvas").transform.transform.Find("MenuPlay").gameObject.SetActive(false);
                break;
            case "DailyRewardsPopup":

                // If the play panel is not open, closing the daily reward brings it back through
                // LevelUnlockManager when one exists. Otherwise NewLevels is shown, but only when
                // no object tagged "UI" is present.
                if (!GameObject.Find("Canvas").transform.Find("MenuPlay").gameObject.activeSelf)
                {
                    if (LevelUnlockManager.instance != null)
                    {
                        LevelUnlockManager.instance.activateMenuPlay();
                    }
                    else
                    {
                        GameObject scene = null;
                        if (GameObject.FindWithTag("UI") != null)
                        {
                            scene = GameObject.FindWithTag("UI");
                        }
                        if (scene == null)
                        {
                            GameObject.Find("Canvas").transform.Find("NewLevels").gameObject.SetActive(true);
                        }
                    }
                }
                if (PlayerPrefs.GetInt("FirstDailyReward") == 0)
                {
                    PlayerPrefs.SetInt("FirstDailyReward", 1);
                }

                break;
            case "UnlockPopup 2":
                break;
        }
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.swish[1]);

        

        // A close during a pause moves the game to WaitAfterClose2 instead of straight to Playing,
        // leaving the resume step to whatever handles that state.
        if (SceneManager.GetActiveScene().name == "game")
        {
            if (GamePlay.Instance.GameStatus == GameState.Pause)
            {
                GamePlay.Instance.GameStatus = GameState.WaitAfterClose2;
            }

        }
        // This hides the GameObject that holds this component. When BuyBoost or PlayTutorial calls
        // CloseMenu, it is their own panel that closes.
        gameObject.SetActive(false);

        // On map scenes (any scene other than menu and game), the level list is shown again after
        // a popup closes.
        if ((SceneManager.GetActiveScene().name != "menu") && (SceneManager.GetActiveScene().name != "game"))
        {
            GameObject.Find("LevelsMap").transform.Find("Levels").gameObject.SetActive(true);
        }


    }
    public void CloseInAppFailed()
    {
       


    }

    /// <summary>
    /// The player declined to rate. It sends the current level to analytics and swaps the rating
    /// panel for the feedback panel.
    /// </summary>
    public void OnRateNo()
    {
        int level = mainscript.Instance.currentLevel;
        Analytics.CustomEvent("Rate4Stars", new Dictionary<string, object>
        {
        { "rate_level_int", level},
        { "rate_level", level},
        });

        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.Close);
        GameObject.Find("Canvas").transform.transform.Find("RateComplete").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.transform.Find("RateFeedback").gameObject.SetActive(true);
    }
	public void OnRateClose()
	{
		SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.Close);
		GameObject.Find("Canvas").transform.transform.Find("RateFeedback").gameObject.SetActive(false);
		GameObject.Find("Canvas").transform.transform.Find("MenuComplete").gameObject.SetActive(true);
	}
    /// <summary>
    /// Opens the support request page through ZendeskLink and then returns to the level-complete
    /// panel.
    /// </summary>
    public void OnRateFeedBack()
    {

        ZendeskLink();
        GameObject.Find("Canvas").transform.transform.Find("RateFeedback").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.transform.Find("MenuComplete").gameObject.SetActive(true);
    }
    /// <summary>
    /// Records a rating event with Adjust, using the store-specific token, and sets rate_remove to
    /// 5 before returning to the level-complete panel.
    /// </summary>
    public void OnRateStars()
    {
        Debug.Log("On rate starts");
        if (AdmostStart.Instance.amazon)
        {
            Adjust.trackEvent(new AdjustEvent("ADJUST_RATE_EVENT_TOKEN_AMAZON"));
        }
        else
        {
            Adjust.trackEvent(new AdjustEvent("ADJUST_RATE_EVENT_TOKEN"));
        }
        PlayerPrefs.SetInt("rate_remove", 5);
        GameObject.Find("Canvas").transform.transform.Find("RateComplete").gameObject.SetActive(false);
		GameObject.Find("Canvas").transform.transform.Find("MenuComplete").gameObject.SetActive(true);
    }

    /// <summary>
    /// Grants the five extra moves of a paid continue, hides the offer and its text, and resumes
    /// play through WaitAfterClose. It also clears mainscript.StopControl so the player can shoot
    /// again.
    /// </summary>
    public void Text5Anim()
    {
        GameObject.Find("Canvas").transform.transform.Find("MenuPreGameOver").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.transform.Find("Text5").gameObject.SetActive(false);
        LevelData.LimitAmount = LevelData.LimitAmount + 5;
        GamePlay.Instance.GameStatus = GameState.WaitAfterClose;
        mainscript.StopControl = false;
    }

    /// <summary>
    /// Swaps the life/star animation for the "+5" text, puts the game in WaitAfterClose and hides
    /// the continue offer if it is still open.
    /// </summary>
    public void LifeStarAnim()
    {
        GameObject.Find("Canvas").transform.transform.Find("LifeStarAnim").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.transform.Find("Text5").gameObject.SetActive(true);
        GamePlay.Instance.GameStatus = GameState.WaitAfterClose;

        if (GameObject.Find("Canvas").transform.Find("MenuPreGameOver").gameObject.activeSelf)
        {
            GameObject.Find("Canvas").transform.transform.Find("MenuPreGameOver").gameObject.SetActive(false);
        }


    }

    /// <summary>
    /// Opens the reward-game popup. It hides its arrow and countdown, and hides the reward-game
    /// tutorial if it is showing.
    /// </summary>
    public void OpenRewardGame()
    {
        GameObject.Find("Canvas").transform.Find("RewardGame").transform.Find("RewardGame").transform.Find("Arrow").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.Find("RewardPopup").gameObject.SetActive(true);
        GameObject.Find("Canvas").transform.Find("RewardGame").transform.Find("RewardGame").transform.Find("time").transform.Find("Timer").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.Find("RewardGame").gameObject.SetActive(true);

        if (GameObject.Find("Canvas").transform.Find("RewardGameTutorial").gameObject.activeSelf)
        {
            GameObject.Find("Canvas").transform.Find("RewardGameTutorial").gameObject.SetActive(false);
        }

    }

    public void GotoRewardGame()
    {
        StartCoroutine(GotoRewardGameCor());
    }

    /// <summary>
    /// Sends the round number to analytics, shows the loading overlay for 1.7 seconds, switches to
    /// reward-map mode and loads the reward map.
    /// </summary>
    public IEnumerator GotoRewardGameCor()
    {
		// Integer division turns the RG_number counter into a round. For example, 0 gives 0, 1 and
		// 2 give 1, and 3 gives 2.
		int roundCount = (PlayerPrefs.GetInt ("RG_number") + 1)/2;
		Analytics.CustomEvent("reward_game_map", new Dictionary<string, object> { { "reward_game_int", roundCount }, { "reward_game", roundCount }
		});
        GameObject.Find("Canvas").transform.Find("Loading").gameObject.SetActive(true);
        yield return new WaitForSeconds(1.7f);

        PlayerPrefs.SetInt("RewadLevels", 5);

        // On the first visit the reward map starts at level 1, and FirstPlayReward stops this
        // reset from happening again.
        if(PlayerPrefs.GetInt("FirstPlayReward") == 0)
        {
            PlayerPrefs.SetInt("OpenLevel_reward", 1);
            PlayerPrefs.SetInt("FirstPlayReward", 1);
        }

        SceneManager.LoadSceneAsync("mapReward");
    }
	/// <summary>
	/// Handler for the main action button of several panels, chosen by this object's name. It
	/// starts the game or map, spends gems or lives, or moves to the next panel.
	/// </summary>
	public void Play(){
		if(PlayerPrefs.GetInt("star5") == 0){
			PlayerPrefs.SetInt("star5", 1);
		}

        switch (gameObject.name)
        {
            case "PlayRewarded":
                PlayerPrefs.SetInt("RewadLevels", 5);
                SceneManager.LoadSceneAsync("mapReward");
                break;
            case "PlayMain":
                // The Firebase play-button event is sent only in the first session and when
                // StartUp.FireBaseTunnel is false.
                if (PlayerPrefs.GetInt("Session") == 1 && !StartUp.FireBaseTunnel)
                {
					Debug.Log("Firebase Events : Main_Menu_Play_Button");
					FireEvents.Instance.Main_Menu_Play_Button();
                }

                if (PlayerPrefs.GetInt("lastOpenedLevel") != 0)
                {
                    GameObject.Find("Canvas").transform.transform.Find("LoadingMapUp").gameObject.SetActive(true);
                }

                // Offline, a player whose furthest level is 0, 1 or 2 goes straight into the game
                // on the next level with 5 lives. For example, a furthest level of 1 plays level
                // 2. Anyone further along goes to the map.
                if (Application.internetReachability == NetworkReachability.NotReachable)
                {
                    if (PlayerPrefs.GetInt("lastOpenedLevel") == 0)
                    {

                        PlayerPrefs.SetInt("OpenLevel", 1);
                        PlayerPrefs.SetInt("Lifes", 5);
                        StartCoroutine(GotoGame());
                        LevelDegeri = PlayerPrefs.GetInt("OpenLevel");
                    }
                    else if (PlayerPrefs.GetInt("lastOpenedLevel") == 1)
                    {

                        PlayerPrefs.SetInt("OpenLevel", 2);
                        PlayerPrefs.SetInt("Lifes", 5);
                        StartCoroutine(GotoGame());
                        LevelDegeri = PlayerPrefs.GetInt("OpenLevel");
                    }
                    else if (PlayerPrefs.GetInt("lastOpenedLevel") == 2)
                    {
                        PlayerPrefs.SetInt("OpenLevel", 3);
                        PlayerPrefs.SetInt("Lifes", 5);
                        StartCoroutine(GotoGame());
                        LevelDegeri = PlayerPrefs.GetInt("OpenLevel");
                    }
                    else
                    {
                        StartCoroutine(GotoMap());
                    }
                }
                else
                {
                    if (FB.IsLoggedIn)
                    {
                        // With a Facebook login, AccountManager picks the destination through the
                        // two callbacks, starting either GotoGame or startGotoMapCoroutine. Both
                        // paths wait before loading a scene, so the OpenLevel and Lifes writes
                        // below are in place by the time the new scene loads.
                        AccountManager.Instance.Login(new Action(startGotoGameCoroutine), new Action(startGotoMapCoroutine));
                        PlayerPrefs.SetInt("OpenLevel", 1);
                        if (PlayerPrefs.GetInt("FirstPlay") == 0)
                            PlayerPrefs.SetInt("Lifes", 5);
                    }
                    else
                    {
                        // Without a login, this is the same early-level shortcut as the offline
                        // branch.
                        if (PlayerPrefs.GetInt("lastOpenedLevel") == 0)
                        {
                            PlayerPrefs.SetInt("OpenLevel", 1);
                            PlayerPrefs.SetInt("Lifes", 5);
                            StartCoroutine(GotoGame());
                            LevelDegeri = PlayerPrefs.GetInt("OpenLevel");
                        }
                        else if (PlayerPrefs.GetInt("lastOpenedLevel") == 1)
                        {
                            PlayerPrefs.SetInt("OpenLevel", 2);
                            PlayerPrefs.SetInt("Lifes", 5);
                            StartCoroutine(GotoGame());
                            LevelDegeri = PlayerPrefs.GetInt("OpenLevel");
                        }
                        else if (PlayerPrefs.GetInt("lastOpenedLevel") == 2)
                        {
                            PlayerPrefs.SetInt("OpenLevel", 3);
                            PlayerPrefs.SetInt("Lifes", 5);
                            StartCoroutine(GotoGame());
                            LevelDegeri = PlayerPrefs.GetInt("OpenLevel");
                        }
                        else
                        {
                            StartCoroutine(GotoMap());
                        }
                    }
                }

                PlayerPrefs.SetInt("facebookAcik", 0);

                break;
            case "MenuPreGameOver":
                {

                    SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
                    // A continue costs 40 gems. While the LifeStarAnim overlay is showing, no
                    // second charge is made, but LifeStarAnim still runs.
                    if (InitScriptName.InitScript.Gems >= 40)
                    {
                        if (!GameObject.Find("Canvas").transform.transform.Find("LifeStarAnim").gameObject.activeSelf)
                        {
                            InitScriptName.InitScript.Instance.SpendGems(40);
                            StartCoroutine(InOutManager.instance.boosterBuy("+5"));
                            FireEvents.Instance.AnalyticsSpendGems("Sink_Playon", 40);
                        }

                        LifeStarAnim();
                    }
                    else
                    {
                        // Without 40 gems, the gem shop opens, unless the continue animation is
                        // already playing.
                        if (!GameObject.Find("Canvas").transform.transform.Find("LifeStarAnim").gameObject.activeSelf)
                        {
                            BuyGems();

                        }


                    }
                    break;
                }
            case "MenuGameoverSelectBooster":
                SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
                // Retry from the game-over booster panel. It is free with unlimited lives and
                // otherwise costs one life. With no lives left, the life shop opens and the ad
                // session is ended.
                if (InitScriptName.InitScript.Instance.LifesUnlimited == 1)
                {
                    StartCoroutine(GotoGame());
                    LevelDegeri = PlayerPrefs.GetInt("OpenLevel");
                }
                else if (InitScriptName.InitScript.Lifes > 0)
                {
                    InitScriptName.InitScript.Instance.SpendLife(1);
                    StartCoroutine(GotoGame());
                    LevelDegeri = PlayerPrefs.GetInt("OpenLevel");
                }
                else
                {
                    BuyLifeShop();
                    if (!AdUtils.getIsRemoveAd()){
                        AdUtils.finishSession();
                    }
                }

                break;
            case "MenuPlay":
                // The tutorial state moves from 1 to 2 or from 3 to 4. The play attempt continues
                // only if the boost tutorial overlay is not showing.
                if (PlayerPrefs.GetInt("BoostTutorial") == 1)
                {
                    PlayerPrefs.SetInt("BoostTutorial", 2);

                }
                else
                {
                    if (PlayerPrefs.GetInt("BoostTutorial") == 3)
                    {
                        PlayerPrefs.SetInt("BoostTutorial", 4);
                    }
                }
                if (!GameObject.Find("Canvas").transform.Find("BoostTutorial").gameObject.activeSelf)
                {

                    SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
                    // With unlimited lives no life is spent. The map camera height is saved only
                    // when replaying a level below the furthest one.
                    if (InitScriptName.InitScript.Instance.LifesUnlimited == 1)
                    {
                        GameObject.Find("Canvas").transform.transform.Find("Lifes").gameObject.SetActive(false);
                        GameObject.Find("Canvas").transform.transform.Find("Gems").gameObject.SetActive(false);
                        PlayerPrefs.SetInt("LevelStarsEnd", 0);
                        StartCoroutine(GotoGame());
                        LevelDegeri = PlayerPrefs.GetInt("OpenLevel");
                        if (PlayerPrefs.GetInt("OpenLevel") < PlayerPrefs.GetInt("lastOpenedLevel"))
                        {
                            PlayerPrefs.SetInt("openMenuPlay", 0);
                            PlayerPrefs.SetFloat("lastPosMapCam", Camera.main.gameObject.transform.position.y);
                        }
                        Debug.LogError(PlayerPrefs.GetFloat("lastPosMapCam"));
                    }
                    else if (InitScriptName.InitScript.Lifes > 0)
                    {
                        InitScriptName.InitScript.Instance.SpendLife(1);
                        GameObject.Find("Canvas").transform.transform.Find("Lifes").gameObject.SetActive(false);
                        GameObject.Find("Canvas").transform.transform.Find("Gems").gameObject.SetActive(false);
                        PlayerPrefs.SetInt("LevelStarsEnd", 0);
                        StartCoroutine(GotoGame());
                        if (PlayerPrefs.GetInt("OpenLevel") < PlayerPrefs.GetInt("lastOpenedLevel"))
                        {
                            LevelDegeri = PlayerPrefs.GetInt("OpenLevel");
                            PlayerPrefs.SetInt("openMenuPlay", 0);
                        }
                        PlayerPrefs.SetFloat("lastPosMapCam", Camera.main.gameObject.transform.position.y);
                    }
                    else
                    {
                        // No lives left opens the life shop instead of starting the level.
                        BuyLifeShop();
                    }
                }
                break;
            case "MenuGameOver":
                SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
                // Continuing from game over opens the booster selection for a retry, and raises
                // OnMenuComplete when logged in.
                GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(true);
                GameObject.Find("Canvas").transform.Find("MenuGameOver").gameObject.SetActive(false);
                if (FB.IsLoggedIn)
                {
                    if (OnMenuComplete != null) OnMenuComplete();
                }

                break;
            case "MenuComplete":
                // Before the retry, LevelStars is set to the previous best used by the next star
                // calculation. Levels 1 and 2 are treated as already having 3 stars, so replaying
                // them earns no gems. Other levels take LevelStarsEnd.
                if (PlayerPrefs.GetInt("lastOpenedLevel") == 1)
                {
                    PlayerPrefs.SetInt("LevelStars", 3);
                }
                else if (PlayerPrefs.GetInt("lastOpenedLevel") == 2)
                {
                    PlayerPrefs.SetInt("LevelStars", 3);
                }
                else
                {
                    PlayerPrefs.SetInt("LevelStars", PlayerPrefs.GetInt("LevelStarsEnd"));
                }

                rewardedEvent = false;

                SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
                GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(true);
                GameObject.Find("Canvas").transform.Find("MenuComplete").gameObject.SetActive(false);


                break;

        }
	}
    /// <summary>
    /// Map route for a first play after login. It waits 0.3 seconds, shows the loading overlay for
    /// 5 seconds, then picks a scene from the furthest level.
    /// </summary>
    IEnumerator GotoMap2()
    {
        yield return new WaitForSeconds(0.3f);
        lastOpenedLevel = PlayerPrefs.GetInt("lastOpenedLevel");
         GameObject.Find("Canvas").transform.transform.Find("LoadingMapUp").gameObject.SetActive(true);
        yield return new WaitForSeconds(5f);
        PlayerPrefs.SetInt("openMenuPlay", 1);
        // A furthest level of 0 goes straight to the game. Levels 1 to 999 load map and 1000 to
        // 4999 load map2. A negative value, or 5000 and above, loads no scene.
        if (lastOpenedLevel == 0)
        {
            SceneManager.LoadSceneAsync("game");
        }
        else if (lastOpenedLevel >= 0 && lastOpenedLevel < 1000)
        {
            SceneManager.LoadSceneAsync("map");
        }
        else if (lastOpenedLevel >= 1000 && lastOpenedLevel < 5000)
        {
            SceneManager.LoadSceneAsync("map2");
        }
    }

    private void startGotoGameCoroutine()
    {
        StartCoroutine(GotoGame());
    }

    /// <summary>
    /// Login callback for the map route. It uses the longer GotoMap2 until FirstPlay is set, and
    /// GotoMap after that.
    /// </summary>
    private void startGotoMapCoroutine()
    {
        if (PlayerPrefs.GetInt("FirstPlay") == 0)
        {
            StartCoroutine(GotoMap2());
        }
        else
        {
            StartCoroutine(GotoMap());
        }
    }
    /// <summary>
    /// Loads map or map2 at once based on the furthest level, setting openMenuPlay so the map opens
    /// the play panel. For example, 999 loads map and 1000 loads map2.
    /// </summary>
    public void gotoTargetScene()
    {
        lastOpenedLevel = PlayerPrefs.GetInt("lastOpenedLevel");
        PlayerPrefs.SetInt("openMenuPlay", 1);
        if (lastOpenedLevel >= 0 && lastOpenedLevel < 1000)
        {
            GameObject.Find("Canvas").transform.transform.Find("LoadingMapDown").gameObject.SetActive(true);
            SceneManager.LoadSceneAsync("map");
        }
        else if (lastOpenedLevel >= 1000 && lastOpenedLevel < 5000)
        {
            GameObject.Find("Canvas").transform.transform.Find("LoadingMapUp").gameObject.SetActive(true);
            SceneManager.LoadSceneAsync("map2");
        }
    }
    
    /// <summary>
    /// Set by GotoMap and never cleared in this class. It stops a second normal-map load from the
    /// same instance, for example when the button is tapped twice during the wait. Loads of the
    /// reward map are not guarded.
    /// </summary>
    bool onceClick = false;
    /// <summary>
    /// Returns to the right map. It picks the level that decides between map and map2, shows the
    /// scene's loading overlay for 2 seconds, then loads the scene.
    /// </summary>
    IEnumerator GotoMap()
    {
        // The reward map reads lastOpenedLevel_rewarded, the menu reads the furthest level and the
        // game reads the level just played. For example, after playing level 1000 in game the
        // player lands on map2.
        if (PlayerPrefs.GetInt("RewadLevels") == 5)
        {
            lastOpenedLevel = PlayerPrefs.GetInt("lastOpenedLevel_rewarded");
        }
        else if (SceneManager.GetActiveScene().name == "menu")
        {
            lastOpenedLevel = PlayerPrefs.GetInt("lastOpenedLevel");
        }
        else
        {
            lastOpenedLevel = PlayerPrefs.GetInt("OpenLevel");
        }

        if (SceneManager.GetActiveScene().name == "game")
        {
            GameObject.Find("Canvas").transform.transform.Find("Loading").gameObject.SetActive(true);
            yield return new WaitForSeconds(2f);
        }
        else if (SceneManager.GetActiveScene().name == "menu")
        {
            GameObject.Find("Canvas").transform.transform.Find("LoadingMapUp").gameObject.SetActive(true);
            yield return new WaitForSeconds(2f);
        }
        // The short wait adds at least one frame before loading, even on map scenes where no
        // overlay wait happens.
        yield return new WaitForSeconds(0.001f);

        if (PlayerPrefs.GetInt("RewadLevels") == 5)
        {
            // LoadScene (not LoadSceneAsync) loads the reward map starting on the next frame. The
            // map ranges below do not apply in reward mode.
            SceneManager.LoadScene("mapReward");
        }
        else
        {
            if (!onceClick)
            {

                onceClick = true;
                if (lastOpenedLevel >= 0 && lastOpenedLevel < 1000)
                {



                    SceneManager.LoadSceneAsync("map");
                }
                else if (lastOpenedLevel >= 1000 && lastOpenedLevel < 5000)
                {
                    SceneManager.LoadSceneAsync("map2");
                }
            }
        }
    }


    /// <summary>
    /// Opens the privacy policy page in the browser.
    /// </summary>
    public void Privacy()
    {
        Application.OpenURL("http://obbenia.com/policy/farmbubbles.html");
    }

    /// <summary>
    /// Opens the terms and conditions page in the browser.
    /// </summary>
    public void Terms()
    {
        Application.OpenURL("http://obbenia.com/policy/terms_and_conditions.html");
    }
    /// <summary>
    /// Asks the ad layer to prepare the interstitial for this panel's name, shows the loading
    /// overlay for 2 seconds, then loads the game scene.
    /// </summary>
    public IEnumerator GotoGame()
    {
        AdUtils.loadInterstitialAdBetweenScreens(transform.gameObject.name);
        GameObject.Find("Canvas").transform.transform.Find("Loading").gameObject.SetActive(true);
        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene("game");
    }
    /// <summary>
    /// Shows the loading overlay for 2 seconds, then loads the menu scene.
    /// </summary>
    public IEnumerator GotoMenu()
    {
        GameObject.Find("Canvas").transform.transform.Find("Loading").gameObject.SetActive(true);
        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene("menu");
    }

    /// <summary>
    /// Players who have not bought anything (buyer is 0) see the starter pack. Everyone else sees
    /// the best-deal offer.
    /// </summary>
    public void StarterBestOpen()
    {

        if (PlayerPrefs.GetInt("buyer") == 0)
        {
            GameObject.Find("Canvas").transform.transform.Find("StarterPack").gameObject.SetActive(true);
        }
        else
        {
            GameObject.Find("Canvas").transform.transform.Find("BestDeal").gameObject.SetActive(true);
        }
    }

	public void TiredOpen()
	{
		SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        GameObject.Find("Canvas").transform.transform.Find("RemoveAdsShop").gameObject.SetActive(true);
	}
    /// <summary>
    /// Closes the tutorial panel and resumes play after 0.5 seconds. dropDownTime is set to the
    /// same moment so the two line up.
    /// </summary>
    public void PlayTutorial()
    {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        Invoke("PlayingTutorial", 0.5f);
        // Set to the same 0.5 seconds as the Invoke above, so changing one delay means changing
        // the other.
        mainscript.Instance.dropDownTime = Time.time + 0.5f;

        CloseMenu();
    }
    public void PlayingTutorial()
    {
        GamePlay.Instance.GameStatus = GameState.Playing;
    }
    /// <summary>
    /// Forces a loss by zeroing the remaining moves before setting GameOver.
    /// </summary>
    public void lose_button()
    {
        LevelData.LimitAmount = 0;
        GamePlay.Instance.GameStatus = GameState.GameOver;
    }
    public void win_button()
    {

        GamePlay.Instance.GameStatus = GameState.Win;

    }
	public void CrossClose(){
        StartCoroutine(GotoMap());

        
    }

    /// <summary>
    /// Next button on the level-complete panel. It sends first-session Firebase events for levels 1
    /// and 2, shortcuts the first levels straight into the game, and otherwise returns to the map.
    /// </summary>
    public void Next()
    {
        if (PlayerPrefs.GetInt("Session") == 1 && !StartUp.FireBaseTunnel)
        {
			if (PlayerPrefs.GetInt ("OpenLevel") == 1) {
				Debug.Log ("Firebase Events : Menu_Complete_1_Next_Button");
				FireEvents.Instance.Menu_Complete_1_Next_Button ();
			} else if (PlayerPrefs.GetInt ("OpenLevel") == 2) {
				Debug.Log ("Firebase Events : Menu_Complete_2_Next_Button");
				FireEvents.Instance.Menu_Complete_2_Next_Button ();
			}
        }

        // After level 1 or 2 the player skips the map. The next level starts with 5 lives and a
        // previous best of 0 stars, so every star earned there counts as new gems.
        if (PlayerPrefs.GetInt("lastOpenedLevel") == 1)
        {
            PlayerPrefs.SetInt("OpenLevel", 2);
            PlayerPrefs.SetInt("Lifes", 5);
            LevelDegeri = PlayerPrefs.GetInt("OpenLevel");
            PlayerPrefs.SetInt("LevelStars", 0);
            StartCoroutine(GotoGame());
        }
        else if (PlayerPrefs.GetInt("lastOpenedLevel") == 2)
        {
            PlayerPrefs.SetInt("OpenLevel", 3);
            PlayerPrefs.SetInt("Lifes", 5);
            LevelDegeri = PlayerPrefs.GetInt("OpenLevel");
            PlayerPrefs.SetInt("LevelStars", 0);
            StartCoroutine(GotoGame());
        }
        else {
            // OnFinished has already raised lastOpenedLevel, so this holds when the just-finished
            // level is the furthest one. For example, finishing 10 with a best of 10 sets both
            // flags so the map opens the play panel. Replaying 4 with a best of 10 clears them.
            if (PlayerPrefs.GetInt("OpenLevel") >= PlayerPrefs.GetInt("lastOpenedLevel"))
            {
                PlayerPrefs.SetInt("MenuPlayOpen", 5);
                PlayerPrefs.SetInt("openMenuPlay", 1);
            }
            else {
                PlayerPrefs.SetInt("MenuPlayOpen", 0);
                PlayerPrefs.SetInt("openMenuPlay", 0);
            }



            rewardedEvent = false;
            SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);

            // Close Snow Particules

            if (GameObject.Find("Canvas").transform.Find("MenuComplete").transform.Find("Snow").gameObject.activeSelf)
            {
                GameObject.Find("Canvas").transform.Find("MenuComplete").transform.Find("Snow").gameObject.SetActive(false);
            }

            StartCoroutine(GotoMap());
            PlayerPrefs.SetString("DateOfExit2", System.DateTime.Now.ToString());
            if (FB.IsLoggedIn)
            {

                // When logged in, the account is saved after leaving, so the raised progress is
                // stored remotely.
                AccountManager.Instance.Save();

            }
            if(!AdUtils.getIsRemoveAd()){
                AdUtils.finishSession();
            }
        }
    }
    /// <summary>
    /// Opens the gem shop and asks the ad layer to prepare its interstitials. The general
    /// interstitial is loaded only when ads have not been removed.
    /// </summary>
    public void BuyGems()
    {

        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        GameObject.Find("Canvas").transform.transform.Find("GemsShop").gameObject.SetActive(true);

        AdUtils.loadInterstitialAdBetweenScreens("GemsShop");
        if(!AdUtils.getIsRemoveAd()){
            AdUtils.loadInterstitialAd();
        }

    }
    /// <summary>
    /// Opens the social page that matches the button's name. Any other name does nothing.
    /// </summary>
    public void Social_media(GameObject BtnSocial)
    {
        if (BtnSocial.name == "Facebook")
        {
            Application.OpenURL("https://www.facebook.com/farmbubbless");
        }
        if (BtnSocial.name == "Instagram")
        {
            Application.OpenURL("https://www.instagram.com/farmbubbles/");
        }
        if (BtnSocial.name == "Twitter")
        {
            Application.OpenURL("https://twitter.com/farmbubbless");
        }

    }
    /// <summary>
    /// Opens the story video page in the browser.
    /// </summary>
    public void Story()
    {
        Application.OpenURL("https://www.youtube.com/watch?v=zN1J9DC1h3Q");
    }
	/// <summary>
	/// Opens the life shop only when lives are below the cap. At the cap the click sound plays but
	/// nothing opens.
	/// </summary>
	public void BuyLifeShop(){
		SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
		if (InitScriptName.InitScript.Lifes < InitScriptName.InitScript.CapOfLife) {
			GameObject.Find ("Canvas").transform.transform.Find ("LiveShop").gameObject.SetActive (true);
        }
	}

    /// <summary>
    /// Opens the life shop in every case, closing the single boost shop first. The login button is
    /// hidden when the player is already logged in.
    /// </summary>
    public void BuyLifeShop_button()
    {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        if (GameObject.Find("Canvas").transform.Find("BoostShopSingle").gameObject.activeSelf)
        {
            GameObject.Find("Canvas").transform.transform.Find("BoostShopSingle").gameObject.SetActive(false);
        }
        GameObject.Find("Canvas").transform.transform.Find("LiveShop").gameObject.SetActive(true);
        if (FB.IsLoggedIn)
        {
            GameObject.Find("Canvas/LiveShop").transform.Find("Image").transform.Find("Login").gameObject.SetActive(false);
        }

    }
    /// <summary>
    /// The heart-icon methods form a sequence. BuyLife shows the icons, and these hide them in
    /// stages. The last step of each variant closes the life shop and restores lives, except the
    /// unlimited variant, which only hides its icon.
    /// </summary>
    public void HeartAnim2Life()
    {
        GameObject.Find("Canvas").transform.transform.Find("HeartIcon1").gameObject.SetActive(false);
    }

    /// <summary>
    /// End of the two-life sequence. It restores lives through RestoreLifes.
    /// </summary>
    public void HeartAnim2LifeEnd()
    {
        GameObject.Find("Canvas").transform.transform.Find("HeartIcon2").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.transform.Find("LiveShop").gameObject.SetActive(false);
        InitScriptName.InitScript.Instance.RestoreLifes();

    }

    public void HeartAnim5Life()
    {
        GameObject.Find("Canvas").transform.transform.Find("HeartIcon1").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.transform.Find("HeartIcon2").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.transform.Find("HeartIcon3").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.transform.Find("HeartIcon4").gameObject.SetActive(false);
    }

    /// <summary>
    /// End of the five-life sequence. The purchase made in BuyLife is granted here through
    /// Restore5Lifes, not at purchase time.
    /// </summary>
    public void HeartAnim5LifeEnd()
    {
        GameObject.Find("Canvas").transform.transform.Find("HeartIcon5").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.transform.Find("LiveShop").gameObject.SetActive(false);
        InitScriptName.InitScript.Instance.Restore5Lifes();
    }

    public void HeartAnimUnlimitedLifeEnd()
    {

        GameObject.Find("Canvas").transform.transform.Find("HeartIconUnlimited").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.transform.Find("LiveShop").gameObject.SetActive(false);
    }

    /// <summary>
    /// Buys a life refill with gems. The price is parsed from the button's star-price2/Price text
    /// each time, so that text must be a plain integer or int.Parse throws. Without enough gems the
    /// gem shop opens instead.
    /// </summary>
    public void BuyLife(GameObject button)
    {

        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        if (InitScriptName.InitScript.Gems >= int.Parse(button.transform.Find("star-price2").transform.Find("Price").GetComponent<Text>().text))
        {
            InitScriptName.InitScript.Instance.SpendGems(int.Parse(button.transform.Find("star-price2").transform.Find("Price").GetComponent<Text>().text));
            // Disabling BuyLife1 stops a second purchase while the heart animation runs. Lives are
            // added only when HeartAnim5LifeEnd runs.
            GameObject.Find("Canvas").transform.transform.Find("LiveShop").transform.Find("Image").transform.Find("BuyLife1").GetComponent<UnityEngine.UI.Button>().interactable = false;


            GameObject.Find("Canvas").transform.transform.Find("HeartIcon1").gameObject.SetActive(true);
            GameObject.Find("Canvas").transform.transform.Find("HeartIcon2").gameObject.SetActive(true);
            GameObject.Find("Canvas").transform.transform.Find("HeartIcon3").gameObject.SetActive(true);
            GameObject.Find("Canvas").transform.transform.Find("HeartIcon4").gameObject.SetActive(true);
            GameObject.Find("Canvas").transform.transform.Find("HeartIcon5").gameObject.SetActive(true);

           FireEvents.Instance.AnalyticsSpendGems("Sink_Lives5", int.Parse(button.transform.Find("star-price2").transform.Find("Price").GetComponent<Text>().text));

        }
        else
        {

            GameObject.Find("Canvas").transform.transform.Find("GemsShop").gameObject.SetActive(true);

        }
    }
    /// <summary>
    /// Hides the panel that called it and shows the game-over panel for the current mode.
    /// </summary>
    void ShowGameOver()
    {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.gameOver);
        gameObject.SetActive(false);
        // On the normal map, a stored crown count of 1 or more is reduced to 1 and crownOpenOnce
        // is cleared.
        if (PlayerPrefs.GetInt("RewadLevels") == 0)
        {
            GameObject.Find("Canvas").transform.transform.Find("MenuGameOver").gameObject.SetActive(true);
            if (PlayerPrefs.GetInt("crownNumber") >= 1)
            {
                PlayerPrefs.SetInt("crownNumber", 1);
                Debug.Log("GAME OVER CROWN 1");
                newBoost.crownOpenOnce = false;
            }

        }
        else
        {
            GameObject.Find("Canvas").transform.transform.Find("RewardMenuGameOver").gameObject.SetActive(true);
            // Failing on the reward map wipes the reward run. Stars for reward levels 1 to 10 are
            // zeroed and its furthest level is reset to 0, so the run starts over. Other non-zero
            // RewadLevels values only show the panel.
            if (PlayerPrefs.GetInt("RewadLevels") == 5)
            {
                for (int i = 1; i <= 10; i++)
                {
                    PlayerPrefs.SetInt(string.Format("R_Level.{0:000}.StarsCount", i), 0);
                }
                PlayerPrefs.SetInt("lastOpenedLevel_rewarded", 0);

            }
        }



    }
    /// <summary>
    /// Closes settings in-game and moves the game to WaitAfterClose2 instead of straight back to
    /// Playing.
    /// </summary>
    public void ContinueSettings(GameObject menuSettings)
    {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        menuSettings.SetActive(false);
        GamePlay.Instance.GameStatus = GameState.WaitAfterClose2;
    }

    public void ContinueSettings2(GameObject menuSettings)
    {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        menuSettings.SetActive(false);
    }
    /// <summary>
    /// In-game settings toggle. It is ignored after a win or during the tutorial. Opening it pauses
    /// both the ad layer (unless ads were removed) and the game, and fills in the version and
    /// player id.
    /// </summary>
    public void ShowSettings(GameObject menuSettings)
    {
        if (GamePlay.Instance.GameStatus != GameState.Win && GamePlay.Instance.GameStatus != GameState.GameTutorial)
        {
            if (menuSettings.activeSelf == false)
            {
                if(!AdUtils.getIsRemoveAd()){
                    AdUtils.pauseGame();
                }
                SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
                menuSettings.SetActive(true);
                 GamePlay.Instance.GameStatus = GameState.Pause;

                GameObject.Find("Canvas").transform.transform.Find("MenuSettings").transform.transform.Find("Version").GetComponent<Text>().text = "V " + Application.version.ToString();
                GameObject.Find("Canvas").transform.transform.Find("MenuSettings").transform.transform.Find("PlayfabId").GetComponent<Text>().text = "User Id :  " + PlayerPrefs.GetString("playfabid");
            }
            else
            {
                SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
                menuSettings.SetActive(false);
                GamePlay.Instance.GameStatus = GameState.WaitAfterClose2;
            }
        }
    }

    /// <summary>
    /// Opens the support request page in the browser.
    /// </summary>
    public void ZendeskLink()
    {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        Application.OpenURL("https://mitadex.zendesk.com/hc/en-us/requests/new");

    }
    
    /// <summary>
    /// Settings toggle for menu and map scenes. It does not touch the game state, closes the play
    /// and gem shop panels when opening, and uses the Image/Support paths for the version and id
    /// text.
    /// </summary>
    public void ShowSettings2(GameObject menuSettings)
    {
        if (menuSettings.activeSelf == false)
        {
            SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
            menuSettings.SetActive(true);
            if (GameObject.Find("Canvas").transform.Find("MenuPlay").gameObject.activeSelf)
            {
                GameObject.Find("Canvas").transform.Find("MenuPlay").gameObject.SetActive(false);
            }
            if (GameObject.Find("Canvas").transform.Find("GemsShop").gameObject.activeSelf)
            {
                GameObject.Find("Canvas").transform.Find("GemsShop").gameObject.SetActive(false);
            }

            GameObject.Find("Canvas").transform.transform.Find("MenuSettings").transform.Find("Image").transform.Find("Support").transform.Find("Version").GetComponent<Text>().text = "V " + Application.version.ToString();
            GameObject.Find("Canvas").transform.transform.Find("MenuSettings").transform.Find("Image").transform.Find("Support").transform.Find("PlayfabId").GetComponent<Text>().text = "User Id :  " + PlayerPrefs.GetString("playfabid");
        }
        else
        {
            SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click01);
            menuSettings.SetActive(false);
        }
    }
    /// <summary>
    /// Toggles the quit confirmation and pauses or resumes the game. It is ignored after a win.
    /// </summary>
    public void QuitSettings(GameObject QuitSettings)
    {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        if (GamePlay.Instance.GameStatus != GameState.Win)
        {
            if (QuitSettings.activeSelf == false)
            {
                QuitSettings.SetActive(true);
                GamePlay.Instance.GameStatus = GameState.Pause;
            }
            else
            {
                QuitSettings.SetActive(false);
                GamePlay.Instance.GameStatus = GameState.WaitAfterClose2;
            }
        }
    }
    /// <summary>
    /// Same toggle as QuitSettings, but it also plays the close sound when dismissing.
    /// </summary>
    public void QuitSettingsBtn(GameObject QuitSettings)
    {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        if (GamePlay.Instance.GameStatus != GameState.Win)
        {
            if (QuitSettings.activeSelf == false)
            {
                QuitSettings.SetActive(true);
                GamePlay.Instance.GameStatus = GameState.Pause;
            }
            else
            {
                SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.Close);
                QuitSettings.SetActive(false);
                GamePlay.Instance.GameStatus = GameState.WaitAfterClose2;
            }
        }
    }

    /// <summary>
    /// Confirmed exit from a level. It clears crown state, hides the broken-heart image and resets
    /// in-game boosts when in the game scene. It then reports the quit with the current gem
    /// balance, returns to the map and wipes reward-run progress as ShowGameOver does.
    /// </summary>
    public void Exit()
    {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.gameOver);
        if (PlayerPrefs.GetInt("crownNumber") >= 1)
        {
            PlayerPrefs.SetInt("crownNumber", 1);
            newBoost.crownOpenOnce = false;
        }
        if (GameObject.Find("Canvas").transform.transform.Find("Quit").transform.transform.Find("Image").transform.Find("HeartBroken").gameObject.activeSelf)
        {
            GameObject.Find("Canvas").transform.transform.Find("Quit").transform.transform.Find("Image").transform.Find("HeartBroken").gameObject.SetActive(false);
        }
        // Application.loadedLevelName gives the active scene's name, the same value
        // SceneManager.GetActiveScene().name gives elsewhere.
        if (Application.loadedLevelName == "game")
        {
            BoostVariables.resetBoostsGame();
        }

		int level = PlayerPrefs.GetInt ("OpenLevel");

		var parameters = new Dictionary<string, object>
		{
			{"TOTAL STARS", InitScriptName.InitScript.Gems }
		};

		UnityEngine.Analytics.Experimental.AnalyticsEvent.LevelQuit(level, "Level", parameters);

        PlayerPrefs.SetString("DateOfExit2", System.DateTime.Now.ToString());
        StartCoroutine(GotoMap());
        PlayerPrefs.SetString("DateOfExit2", System.DateTime.Now.ToString());
        if (PlayerPrefs.GetInt("RewadLevels") == 5)
        {
            for (int i = 1; i <= 10; i++)
            {
                PlayerPrefs.SetInt(string.Format("R_Level.{0:000}.StarsCount", i), 0);
            }
            PlayerPrefs.SetInt("lastOpenedLevel_rewarded", 0);

        }
    }
    /// <summary>
    /// Toggles sound effects. The visibility of the "Off" indicator is the current setting: hidden
    /// means sound is on and a click turns it off. Map scenes use SettingsContent paths, the game
    /// uses Image paths, and in the menu scene nothing changes apart from the save.
    /// </summary>
    public void SoundOff()
    {
        if ((SceneManager.GetActiveScene().name != "menu") && (SceneManager.GetActiveScene().name != "game"))
        {
            if (!GameObject.Find("Canvas").transform.transform.Find("MenuSettings").transform.Find("SettingsContent").transform.Find("SoundOff").transform.Find("Off").gameObject.activeSelf)
            {
                SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
                // Turning sound off is delayed by SoundOffClose so the click just played can still
                // be heard before the volume drops to 0.
                StartCoroutine(SoundOffClose());
            }
            else
            {
                SoundBase.Instance.GetComponent<AudioSource>().volume = 2f;
                SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
                PlayerPrefs.SetInt("Sound", 1);
                InitScriptName.InitScript.sound = true;
                GameObject.Find("Canvas").transform.transform.Find("MenuSettings").transform.Find("SettingsContent").transform.Find("SoundOff").transform.Find("Off").gameObject.SetActive(false);
            }
        }
        else
        {
            if (SceneManager.GetActiveScene().name == "game")
            {
                if (!GameObject.Find("Canvas").transform.transform.Find("MenuSettings").transform.Find("Image").transform.Find("SoundOff").transform.Find("Off").gameObject.activeSelf)
                {
                    SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
                    StartCoroutine(SoundOffClose());
                }
                else
                {
                    SoundBase.Instance.GetComponent<AudioSource>().volume = 2f;
                    SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
                    PlayerPrefs.SetInt("Sound", 1);
                    InitScriptName.InitScript.sound = true;
                    GameObject.Find("Canvas").transform.transform.Find("MenuSettings").transform.Find("Image").transform.Find("SoundOff").transform.Find("Off").gameObject.SetActive(false);
                }
            }
        }
        PlayerPrefs.Save();
    }
    /// <summary>
    /// After 0.1 seconds, mutes the effects source, stores Sound as 0 and shows the "Off" indicator
    /// at the path for the current scene.
    /// </summary>
    IEnumerator SoundOffClose()
    {
        yield return new WaitForSeconds(0.1f);
        SoundBase.Instance.GetComponent<AudioSource>().volume = 0f;
        PlayerPrefs.SetInt("Sound", 0);
        InitScriptName.InitScript.sound = false;
        if ((SceneManager.GetActiveScene().name != "menu") && (SceneManager.GetActiveScene().name != "game"))
        {
            GameObject.Find("Canvas").transform.transform.Find("MenuSettings").transform.Find("SettingsContent").transform.Find("SoundOff").transform.Find("Off").gameObject.SetActive(true);
        }
        else
        {
            if (SceneManager.GetActiveScene().name == "game")
            {
                GameObject.Find("Canvas").transform.transform.Find("MenuSettings").transform.Find("Image").transform.Find("SoundOff").transform.Find("Off").gameObject.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Toggles music. The "Offs" indicator is the current setting. On map scenes the volume goes to
    /// the "Music(Clone)" object, and in the game to "Music". Volume is 0 when off and 0.7 when on,
    /// and the choice is stored in the Music pref.
    /// </summary>
    public void MusicOff()
    {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        if ((SceneManager.GetActiveScene().name != "menu") && (SceneManager.GetActiveScene().name != "game"))
        {
            if (!GameObject.Find("Canvas").transform.transform.Find("MenuSettings").transform.Find("SettingsContent").transform.Find("MusicOff").transform.Find("Offs").gameObject.activeSelf)
            {
                if (SceneManager.GetActiveScene().name != "game")
                {
                    GameObject.Find("Music(Clone)").GetComponent<AudioSource>().volume = 0f;
                }
                else
                {
                    GameObject.Find("Music").GetComponent<AudioSource>().volume = 0f;
                }
                    PlayerPrefs.SetInt("Music", 0);
                    InitScriptName.InitScript.music = false;
                    GameObject.Find("Canvas").transform.transform.Find("MenuSettings").transform.Find("SettingsContent").transform.Find("MusicOff").transform.Find("Offs").gameObject.SetActive(true);
            }
            else
            {
                if (SceneManager.GetActiveScene().name != "game")
                {
                    GameObject.Find("Music(Clone)").GetComponent<AudioSource>().volume = 0.7f;
                }
                else
                {
                    GameObject.Find("Music").GetComponent<AudioSource>().volume = 0.7f;
                }
                PlayerPrefs.SetInt("Music", 1);
                InitScriptName.InitScript.music = true;
                GameObject.Find("Canvas").transform.transform.Find("MenuSettings").transform.Find("SettingsContent").transform.Find("MusicOff").transform.Find("Offs").gameObject.SetActive(false);

            }
        }
        else
        {
            if (SceneManager.GetActiveScene().name == "game")
            {
                if (!GameObject.Find("Canvas").transform.transform.Find("MenuSettings").transform.Find("Image").transform.Find("MusicOff").transform.Find("Offs").gameObject.activeSelf)
                {
                    if (SceneManager.GetActiveScene().name != "game")
                    {
                        GameObject.Find("Music(Clone)").GetComponent<AudioSource>().volume = 0f;
                    }
                    else
                    {
                        GameObject.Find("Music").GetComponent<AudioSource>().volume = 0f;
                    }
                    PlayerPrefs.SetInt("Music", 0);
                    InitScriptName.InitScript.music = false;
                    GameObject.Find("Canvas").transform.transform.Find("MenuSettings").transform.Find("Image").transform.Find("MusicOff").transform.Find("Offs").gameObject.SetActive(true);
                }
                else
                {
                    if (SceneManager.GetActiveScene().name != "game")
                    {
                        GameObject.Find("Music(Clone)").GetComponent<AudioSource>().volume = 0.7f;
                    }
                    else
                    {
                        GameObject.Find("Music").GetComponent<AudioSource>().volume = 0.7f;
                    }
                    PlayerPrefs.SetInt("Music", 1);
                    InitScriptName.InitScript.music = true;
                    GameObject.Find("Canvas").transform.transform.Find("MenuSettings").transform.Find("Image").transform.Find("MusicOff").transform.Find("Offs").gameObject.SetActive(false);

                }
            }
        }

        PlayerPrefs.Save();
    }

    /// <summary>
    /// On map scenes it opens the tutorial. In the game or menu it pauses the game, opens the
    /// pre-tutorial panel and closes settings.
    /// </summary>
    public void Info()
    {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        if ((SceneManager.GetActiveScene().name != "menu") && (SceneManager.GetActiveScene().name != "game"))
        {
            GameObject.Find("Canvas").transform.transform.Find("Tutorial").gameObject.SetActive(true);
        }
        else
        {
            GamePlay.Instance.GameStatus = GameState.Pause;
            GameObject.Find("Canvas").transform.transform.Find("PreTutorial").gameObject.SetActive(true);
            GameObject.Find("Canvas").transform.transform.Find("MenuSettings").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Quit button. In the game it opens the quit confirmation that matches the map mode. On a map
    /// scene it returns to the menu. In the menu it quits the app, except on iPhone.
    /// </summary>
    public void Quit()
    {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        if (SceneManager.GetActiveScene().name == "game")
        {
            GameObject.Find("Canvas").transform.transform.Find("MenuSettings").gameObject.SetActive(false);
            GamePlay.Instance.GameStatus = GameState.Pause;
            if (PlayerPrefs.GetInt("RewadLevels") == 0)
            {
                GameObject.Find("Canvas").transform.transform.Find("Quit").gameObject.SetActive(true);
            }
            else
            {
                GameObject.Find("Canvas").transform.transform.Find("RewardQuit").gameObject.SetActive(true);
            }
        }
        else if ((SceneManager.GetActiveScene().name != "menu") && (SceneManager.GetActiveScene().name != "game"))
        {
                GameObject.Find("Canvas").transform.transform.Find("Lifes").gameObject.SetActive(false);
                GameObject.Find("Canvas").transform.transform.Find("Gems").gameObject.SetActive(false);
                StartCoroutine(GotoMenu());      
        }
        else
        {
            if ((SceneManager.GetActiveScene().name == "mapReward"))
            {
                SceneManager.LoadScene("map");
                PlayerPrefs.SetInt("RewadLevels", 0);
            }
            else if (Application.platform != RuntimePlatform.IPhonePlayer)
            {
                Application.Quit();

                if (PlayerPrefs.GetInt("crownNumber") >= 1)
                {
                    PlayerPrefs.SetInt("crownNumber", 1);
                    newBoost.crownOpenOnce = false;
                }
            }

        }
    }
    /// <summary>
    /// Adds five moves while playing. On the normal map, the first use is a free tutorial grant
    /// that also marks the tutorial done. Later uses, and every use on the reward map, spend one
    /// stored boost through SpendBoost or open the boost shop when the stock is empty.
    /// </summary>
    public void FiveBallsBoost()
    {
        if (GamePlay.Instance.GameStatus != GameState.Playing)
        { return; }
        if (PlayerPrefs.GetInt("RewadLevels") != 5)
        {
            if (PlayerPrefs.GetInt("FiveBallTutorial") == 0)
            {
                // The free grant happens only when no other boost is active. It adds 5 to
                // LimitAmount, zeroes the stored FiveBallsBoost pref and hides the tutorial
                // panels.
                if (!InitScriptName.InitScript.Instance.BoostActivated)
                {
                    LevelData.LimitAmount = LevelData.LimitAmount + 5;
                    InitScriptName.InitScript.Instance.BoostActivated = false;
                    PlayerPrefs.SetInt("" + BoostType.FiveBallsBoost, 0);
                    PlayerPrefs.Save();
                    GameObject.Find("Canvas").transform.transform.Find("5BallsBoost").gameObject.SetActive(false);
                    GameObject.Find("Canvas").transform.transform.Find("GameTutorial").gameObject.SetActive(false);

                    PlayerPrefs.SetInt("FiveBallTutorial", 1);
                    StartCoroutine(InOutManager.instance.boosterBuy("+5"));

                }
            }
            else
            {
                SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
                if (!InitScriptName.InitScript.Instance.BoostActivated)
                {
                    if (InitScriptName.InitScript.Instance.FiveBallsBoost > 0)
                    {
                        if (GamePlay.Instance.GameStatus == GameState.Playing)
                        {
                            InitScriptName.InitScript.Instance.SpendBoost(BoostType.FiveBallsBoost);
                        }
                        InitScriptName.InitScript.Instance.BoostActivated = false;

                    }
                    else
                    {
                        OpenBoostShop(BoostType.FiveBallsBoost);
                    }
                }
            }
        }
        else
        {
            SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
            if (!InitScriptName.InitScript.Instance.BoostActivated)
            {
                if (InitScriptName.InitScript.Instance.FiveBallsBoost > 0)
                {
                    if (GamePlay.Instance.GameStatus == GameState.Playing)
                    {
                        InitScriptName.InitScript.Instance.SpendBoost(BoostType.FiveBallsBoost);
                    }
                    InitScriptName.InitScript.Instance.BoostActivated = false;

                }
                else
                {
                    OpenBoostShop(BoostType.FiveBallsBoost);
                }
            }
        }
    }
    /// <summary>
    /// Color-ball boost for the ball in the catapult. With no boost active it spends one from
    /// stock, or opens the shop when the stock is empty. When it is already active on a plain ball,
    /// a second tap cancels it: the boost is refunded, the saved color is restored and the other
    /// boost buttons are tinted back to white.
    /// </summary>
    public void ColorBallBoost()
    {
        // Grid.Busy is the ball waiting to be shot. With an empty catapult the method does
        // nothing.
        if (mainscript.Instance.boxCatapult.GetComponent<Grid>().Busy != null)
        {
            GameObject ball = mainscript.Instance.boxCatapult.GetComponent<Grid>().Busy;
            Color color = new Color(1, 1, 1, 1);
            // While the five-more-ball tutorial is showing, the tutorial's image is tinted red and
            // its text white, but only when the waiting ball is not a fireball.
            if (GameObject.Find("Canvas").transform.Find("GameTutorial").transform.Find("Mask").transform.Find("FiveMoreBall").gameObject.activeSelf)
            {
                if (ball.GetComponent<ball>().fireBall != true)
                {
					GameObject.Find("Canvas").transform.Find("GameTutorial").transform.Find("Mask").transform.Find("FiveMoreBall").transform.Find("Image").GetComponent<Image>().color = new Color(1,0,0,1);
					GameObject.Find("Canvas").transform.Find("GameTutorial").transform.Find("Mask").transform.Find("FiveMoreBall").transform.Find("Image").transform.Find("Text").GetComponent<Text>().color = color;
                }
            }
            else {
                // Level 5 runs the color-ball tutorial. Tapping here dismisses it and resumes
                // play. On other levels, taps during the tutorial state are ignored.
                if (PlayerPrefs.GetInt("OpenLevel") == 5 && GameObject.Find("Canvas").transform.transform.Find("GameTutorial").gameObject.activeSelf)
                {
                    GamePlay.Instance.GameStatus = GameState.Playing;
                    GameObject.Find("Canvas").transform.transform.Find("GameTutorial").gameObject.SetActive(false);
                }
                else {
                    if (GamePlay.Instance.GameStatus == GameState.GameTutorial)
                    {
                        return;
                    }
                }
            }

            if (!InitScriptName.InitScript.Instance.BoostActivated)
            {
                // A fireball effect already in the scene blocks spending, so the two boosts cannot
                // be stacked on one ball.
                if (!GameObject.Find("Fireball_Go2(Clone)"))
                {
                    // The tag is saved before the boost changes the ball, so a cancel can restore
                    // it through the switch below.
                    lastBallColor = ball.gameObject.tag;
                    if (GamePlay.Instance.GameStatus != GameState.Playing)
                    { return; }
                    SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
                    if (InitScriptName.InitScript.Instance.ColorBallBoost > 0)
                    {
                        if (GamePlay.Instance.GameStatus == GameState.Playing)
                        {
                            InitScriptName.InitScript.Instance.SpendBoost(BoostType.ColorBallBoost);

                        }
                    }
                    else
                    {
                        OpenBoostShop(BoostType.ColorBallBoost);
                    }
                }
            }
            else if (ball.gameObject.tag == "Ball")
            {
                if (ball.GetComponent<ball>().fireBall != true)
                {
                    InitScriptName.InitScript.Instance.BoostActivated = false;
                    SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
                    Destroy(ball.transform.Find("Colorball_Start(Clone)").gameObject);
                    // Cancelling refunds the boost spent when it was activated.
                    InitScriptName.InitScript.Instance.ColorBallBoost = InitScriptName.InitScript.Instance.ColorBallBoost + 1;
                    ball.GetComponent<ball>().colorBall = false;
                    // Restores the color from the saved tag. A tag that is not one of the five
                    // colors leaves the ball as it is.
                    switch (lastBallColor)
                    {
                        case "blue":
                            ball.GetComponent<ColorBallScript>().SetColor(BallColor.blue);
                            break;
                        case "green":
                            ball.GetComponent<ColorBallScript>().SetColor(BallColor.green);
                            break;
                        case "red":
                            ball.GetComponent<ColorBallScript>().SetColor(BallColor.red);
                            break;
                        case "violet":
                            ball.GetComponent<ColorBallScript>().SetColor(BallColor.violet);
                            break;
                        case "yellow":
                            ball.GetComponent<ColorBallScript>().SetColor(BallColor.yellow);
                            break;
                        default:
                            break;

                    }


                    // color is plain white, used to clear any tint on the other boost buttons.
                    if (GameObject.Find("Canvas").transform.transform.Find("5BallsBoost").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.transform.Find("5BallsBoost").transform.Find("image").GetComponent<Image>().color = color;
                        GameObject.Find("Canvas").transform.transform.Find("5BallsBoost").transform.Find("image1").GetComponent<Image>().color = color;
                        GameObject.Find("Canvas").transform.transform.Find("5BallsBoost").transform.Find("ball2").GetComponent<Image>().color = color;
                        GameObject.Find("Canvas").transform.transform.Find("5BallsBoost").transform.Find("Image").GetComponent<Image>().color = color;
                        GameObject.Find("Canvas").transform.transform.Find("5BallsBoost").transform.Find("Count").GetComponent<Image>().color = color;
                        GameObject.Find("Canvas").transform.transform.Find("5BallsBoost").transform.Find("Count").transform.Find("5BallsBoost").GetComponent<Text>().color = color;
                    }
                    GameObject.Find("Canvas").transform.transform.Find("FireBallBoost").transform.Find("image").GetComponent<Image>().color = color;
                    GameObject.Find("Canvas").transform.transform.Find("FireBallBoost").transform.Find("image1").GetComponent<Image>().color = color;
                    GameObject.Find("Canvas").transform.transform.Find("FireBallBoost").transform.Find("image2").GetComponent<Image>().color = color;
                    GameObject.Find("Canvas").transform.transform.Find("FireBallBoost").transform.Find("Image").GetComponent<Image>().color = color;
                    GameObject.Find("Canvas").transform.transform.Find("FireBallBoost").transform.Find("Count").GetComponent<Image>().color = color;
                    GameObject.Find("Canvas").transform.transform.Find("FireBallBoost").transform.Find("Count").transform.Find("FireBallBoost").GetComponent<Text>().color = color;
                }
            }

        }
    }
    /// <summary>
    /// Fireball boost. Same flow as ColorBallBoost: spend or shop when inactive, cancel with refund
    /// and color restore when already active. The tutorial is on level 15, and the fireball's flag,
    /// effect child and sprite order are undone on cancel.
    /// </summary>
    public void FireBallBoost()
    {
        if (mainscript.Instance.boxCatapult.GetComponent<Grid>().Busy != null)
        {
            GameObject ball = mainscript.Instance.boxCatapult.GetComponent<Grid>().Busy;
            Color color = new Color(1, 1, 1, 1);
            if (GameObject.Find("Canvas").transform.Find("GameTutorial").transform.Find("Mask").transform.Find("FiveMoreBall").gameObject.activeSelf)
            {
                // Here the tutorial tint applies when the waiting ball is a fireball, the opposite
                // of ColorBallBoost.
                if (ball.GetComponent<ball>().fireBall == true)
                {
                    GameObject.Find("Canvas").transform.Find("GameTutorial").transform.Find("Mask").transform.Find("FiveMoreBall").transform.Find("Image").GetComponent<Image>().color = new Color(1, 0, 0, 1);
                    GameObject.Find("Canvas").transform.Find("GameTutorial").transform.Find("Mask").transform.Find("FiveMoreBall").transform.Find("Image").transform.Find("Text").GetComponent<Text>().color = color;
                }
            }
            else {
                if (PlayerPrefs.GetInt("OpenLevel") == 15 && GameObject.Find("Canvas").transform.transform.Find("GameTutorial").gameObject.activeSelf)
                {
                    GamePlay.Instance.GameStatus = GameState.Playing;
                    GameObject.Find("Canvas").transform.transform.Find("GameTutorial").gameObject.SetActive(false);
                }
                else {
                    if (GamePlay.Instance.GameStatus == GameState.GameTutorial)
                    {
                        return;
                    }
                }
            }

            if (!InitScriptName.InitScript.Instance.BoostActivated)
            {
                if (!GameObject.Find("Fireball_Go2(Clone)"))
                {
                    lastBallColor = ball.gameObject.tag;
                    if (GamePlay.Instance.GameStatus != GameState.Playing)
                    { return; }
                    SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
                    if (InitScriptName.InitScript.Instance.FireBallBoost > 0)
                    {
                        if (GamePlay.Instance.GameStatus == GameState.Playing)
                        {
                            InitScriptName.InitScript.Instance.SpendBoost(BoostType.FireBallBoost);

                        }
                    }
                    else
                    {
                        OpenBoostShop(BoostType.FireBallBoost);
                    }
                }
            }
            else if (ball.gameObject.tag == "Ball")
            {
                if (ball.GetComponent<ball>().fireBall == true)
                {
                    InitScriptName.InitScript.Instance.BoostActivated = false;
                    SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
                    Destroy(ball.transform.Find("Fireball_Go2(Clone)").gameObject);
                    // Sorting order 5 is the value set back on the ball when the fireball is
                    // cancelled.
                    ball.GetComponent<SpriteRenderer>().sortingOrder = 5;
                    InitScriptName.InitScript.Instance.FireBallBoost = InitScriptName.InitScript.Instance.FireBallBoost + 1;
                    ball.GetComponent<ball>().fireBall = false;
                    switch (lastBallColor)
                    {
                        case "blue":
                            ball.GetComponent<ColorBallScript>().SetColor(BallColor.blue);
                            break;
                        case "green":
                            ball.GetComponent<ColorBallScript>().SetColor(BallColor.green);
                            break;
                        case "red":
                            ball.GetComponent<ColorBallScript>().SetColor(BallColor.red);
                            break;
                        case "violet":
                            ball.GetComponent<ColorBallScript>().SetColor(BallColor.violet);
                            break;
                        case "yellow":
                            ball.GetComponent<ColorBallScript>().SetColor(BallColor.yellow);
                            break;
                        default:
                            break;

                    }

                    if (GameObject.Find("Canvas").transform.transform.Find("5BallsBoost").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.transform.Find("5BallsBoost").transform.Find("image").GetComponent<Image>().color = color;
                        GameObject.Find("Canvas").transform.transform.Find("5BallsBoost").transform.Find("image1").GetComponent<Image>().color = color;
                        GameObject.Find("Canvas").transform.transform.Find("5BallsBoost").transform.Find("ball2").GetComponent<Image>().color = color;
                        GameObject.Find("Canvas").transform.transform.Find("5BallsBoost").transform.Find("Image").GetComponent<Image>().color = color;
                        GameObject.Find("Canvas").transform.transform.Find("5BallsBoost").transform.Find("Count").GetComponent<Image>().color = color;
                        GameObject.Find("Canvas").transform.transform.Find("5BallsBoost").transform.Find("Count").transform.Find("5BallsBoost").GetComponent<Text>().color = color;
                    }
                    GameObject.Find("Canvas").transform.transform.Find("ColorBallBoost").transform.Find("image").GetComponent<Image>().color = color;
                    GameObject.Find("Canvas").transform.transform.Find("ColorBallBoost").transform.Find("image1").GetComponent<Image>().color = color;
                    GameObject.Find("Canvas").transform.transform.Find("ColorBallBoost").transform.Find("image2").GetComponent<Image>().color = color;
                    GameObject.Find("Canvas").transform.transform.Find("ColorBallBoost").transform.Find("Image").GetComponent<Image>().color = color;
                    GameObject.Find("Canvas").transform.transform.Find("ColorBallBoost").transform.Find("Count").GetComponent<Image>().color = color;
                    GameObject.Find("Canvas").transform.transform.Find("ColorBallBoost").transform.Find("Count").transform.Find("ColorBallBoost").GetComponent<Text>().color = color;
                }
            }
        }
    }
    public void OpenMenuShare()
    {
        GameObject.Find("Canvas").transform.transform.Find("MenuShare").gameObject.SetActive(true);
        GameObject.Find("Canvas").transform.transform.Find("MenuComplete").gameObject.SetActive(false);
    }

    /// <summary>
    /// Opens the boost shop on the requested boost, unless the last saved ball tag is "Ball".
    /// </summary>
    public void OpenBoostShop(BoostType boosType)
    {
        if (lastBallColor != "Ball")
        {
            SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
            GameObject.Find("Canvas").transform.transform.Find("BoostShop").gameObject.GetComponent<BoostShop>().SetBoost(boosType);
        }
    }
    /// <summary>
    /// Buys count boosts for price gems. It marks the matching booster icon on the panel that is
    /// open and records analytics, then calls InitScript.BuyBoost. In the game scene one boost is
    /// used straight away, and the panel holding this component closes. Without enough gems the gem
    /// shop opens and nothing is bought.
    /// </summary>
    public void BuyBoost(BoostType boostType, int price, int count)
    {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        if (InitScriptName.InitScript.Gems >= price)
        {
            if ((SceneManager.GetActiveScene().name != "menu") || ((SceneManager.GetActiveScene().name != "game") || GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.activeSelf))
            {
                // On map scenes the purchase ticks the booster icon on the play panel so the boost
                // is applied when the level starts.
                if ((SceneManager.GetActiveScene().name != "menu") && (SceneManager.GetActiveScene().name != "game"))
                {
                    if (boostType == BoostType.ColorBallBoost)
                    {
                        GameObject.Find("Canvas").transform.transform.Find("MenuPlay").transform.Find("Image").transform.Find("Boosters").transform.Find("ColorBallBoost").GetComponent<BoostIcon>().checkColorBall = true;

                        FireEvents.Instance.AnalyticsSpendGems("Sink_Booster_Colorball1", price);
                    }
                    else if (boostType == BoostType.FireBallBoost)
                    {
                        GameObject.Find("Canvas").transform.transform.Find("MenuPlay").transform.Find("Image").transform.Find("Boosters").transform.Find("FireBallBoost").GetComponent<BoostIcon>().checkFireBall = true;

                        FireEvents.Instance.AnalyticsSpendGems("Sink_Booster_Fireball1", price);

                    }
                    else if (boostType == BoostType.AimBoost)
                    {
                        FireEvents.Instance.AnalyticsSpendGems("Sink_Booster_Aim", price);

                    }
                    else if (boostType == BoostType.ExtraSwitchBallsBoost)
                    {
                        FireEvents.Instance.AnalyticsSpendGems("Sink_Booster_Tripple", price);
                    }
                }
                else
                {
                    if (GameObject.Find("Canvas").transform.transform.Find("MenuGameoverSelectBooster").gameObject.activeSelf)
                    {
                        if (boostType == BoostType.ColorBallBoost)
                        {
                            GameObject.Find("Canvas").transform.transform.Find("MenuGameoverSelectBooster").transform.Find("Image").transform.Find("Boosters").transform.Find("ColorBallBoost").GetComponent<BoostIcon>().checkColorBall = true;

                            
                        }
                        else if (boostType == BoostType.FireBallBoost)
                        {
                            GameObject.Find("Canvas").transform.transform.Find("MenuGameoverSelectBooster").transform.Find("Image").transform.Find("Boosters").transform.Find("FireBallBoost").GetComponent<BoostIcon>().checkFireBall = true;

                          
                        }
                        else if (boostType == BoostType.AimBoost)
                        {


                            FireEvents.Instance.AnalyticsSpendGems("Sink_Booster_Aim", price);
                        }
                        else if (boostType == BoostType.ExtraSwitchBallsBoost)
                        {


                            FireEvents.Instance.AnalyticsSpendGems("Sink_Booster_Tripple", price);
                        }
                    }

                }


            }
            InitScriptName.InitScript.Instance.BuyBoost(boostType, price, count);

            // In the game scene, and when neither ball boost is ticked on the retry booster panel,
            // the boost just bought is spent at once. The retry panel must exist in the game scene
            // for this lookup to succeed.
            if ((SceneManager.GetActiveScene().name == "game") && !GameObject.Find("Canvas").transform.transform.Find("MenuGameoverSelectBooster").transform.Find("Image").transform.Find("Boosters").transform.Find("ColorBallBoost").GetComponent<BoostIcon>().checkColorBall && !GameObject.Find("Canvas").transform.transform.Find("MenuGameoverSelectBooster").transform.Find("Image").transform.Find("Boosters").transform.Find("FireBallBoost").GetComponent<BoostIcon>().checkFireBall)
            {
                InitScriptName.InitScript.Instance.SpendBoost(boostType);
                if (boostType == BoostType.FiveBallsBoost)
                {
                    // Analytics names depend on the pack size. Five-ball buys are reported only
                    // for count 1, and color and fire packs only for 3, 6 or 12. Other counts buy
                    // normally but send no event.
                    if (count == 1)
                    {
                        FireEvents.Instance.AnalyticsSpendGems("Sink_Booster_+5Ball", price);

                    }


                }
                else
                {
                    if (boostType == BoostType.ColorBallBoost)
                    {

                        switch (count)
                        {
                            case 3:
                                FireEvents.Instance.AnalyticsSpendGems("Sink_Booster_Colorball3", price);
                                break;
                            case 6:
                                FireEvents.Instance.AnalyticsSpendGems("Sink_Booster_Colorball6", price);
                                break;
                            case 12:
                                FireEvents.Instance.AnalyticsSpendGems("Sink_Booster_Colorball12", price);
                                break;
                            default:
                                break;
                        }

                    }
                    else if (boostType == BoostType.FireBallBoost)
                    {

                        switch (count)
                        {
                            case 3:
                                FireEvents.Instance.AnalyticsSpendGems("Sink_Booster_Fireball3", price);
                                break;
                            case 6:
                                FireEvents.Instance.AnalyticsSpendGems("Sink_Booster_Fireball6", price);
                                break;
                            case 12:
                                FireEvents.Instance.AnalyticsSpendGems("Sink_Booster_Fireball12", price);
                                break;
                            default:
                                break;
                        }

                    }
                }
            }
            CloseMenu();
        }
        else
        {

            BuyGems();
        }
    }

	/// <summary>
	/// Opens the cross-promotion panel. The plain button does so only when no object tagged "UI" is
	/// present, and the new-levels variant always does.
	/// </summary>
	public void CrossPromoButton(){

		SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
		if(name =="CrossPromoButton"){
			GameObject scene = null;
			if (GameObject.FindWithTag("UI") != null) {
				scene = GameObject.FindWithTag("UI");
			}
			if (scene == null)
			{
				GameObject.Find("Canvas").transform.Find("CrossPromo").gameObject.SetActive(true);
			}
		} else if (name == "CrossPromoNewLevels")
		{
			GameObject.Find("Canvas").transform.Find("CrossPromo").gameObject.SetActive(true);
		}
	}

    /// <summary>
    /// On the Cross2 button, builds where the amazon flag is false open CrossMenuComplete4 and the
    /// others open CrossPromoNew. Each is opened only if it is not already showing.
    /// </summary>
    public void CrossPromoButtonNew()
    {
        if (this.name == "Cross2")
        {
            if (!AdmostStart.Instance.amazon)
            {
                if (!GameObject.Find("Canvas").transform.transform.Find("CrossMenuComplete4").gameObject.activeSelf)
                {
                    GameObject.Find("Canvas").transform.transform.Find("CrossMenuComplete4").gameObject.SetActive(true);
                }
            }
            else
            {
                if (!GameObject.Find("Canvas").transform.transform.Find("CrossPromoNew").gameObject.activeSelf)
                {
                    GameObject.Find("Canvas").transform.transform.Find("CrossPromoNew").gameObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Hides both cross-promotion panels if they are showing.
    /// </summary>
    void CloseCross()
    {

        if (GameObject.Find("Canvas").transform.transform.Find("CrossMenuComplete4").gameObject.activeSelf)
        {
            GameObject.Find("Canvas").transform.transform.Find("CrossMenuComplete4").gameObject.SetActive(false);
        }


        if (GameObject.Find("Canvas").transform.transform.Find("CrossPromoNew").gameObject.activeSelf)
        {
            GameObject.Find("Canvas").transform.transform.Find("CrossPromoNew").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Swaps the gem shop for the rewarded-video life offer.
    /// </summary>
    public void GemsShopOPenRewarded()
    {
        GameObject.Find("Canvas").transform.transform.Find("GemsShop").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.transform.Find("LiveReward").gameObject.SetActive(true);
    }

    public void BubblePoplandGemsShop()
    {

    }

    public void BubblePopland()
    {
    }

    public void GummyDash()
    {
    }

    public void SolitaireKlondike()
    {
    }
    public void RewardedStarAnimEnd()
    {

    }
    /// <summary>
    /// Swaps the life shop for the rewarded-video life offer.
    /// </summary>
    public void RewardedVideo()
    {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        GameObject.Find("Canvas").transform.transform.Find("LiveShop").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.transform.Find("LiveReward").gameObject.SetActive(true);
    }
   
    /// <summary>
    /// Sends an app request through the Facebook SDK with the invite message and title and no
    /// callback, so the result is not handled here.
    /// </summary>
    public void FBInvite()
    {
        FB.AppRequest("Let's Play Farm Bubbles", null, null, null, null, "", "Let's Play Farm Bubbles", null);
    }
    /// <summary>
    /// Logs whether the invite was cancelled, failed with an error or succeeded.
    /// </summary>
    void InviteCallback(IAppInviteResult result)
    {
        if (result.Cancelled)
        {
            Debug.Log("Invite cancelled.");
        }
        else if (!string.IsNullOrEmpty(result.Error))
        {
            Debug.Log("Error in invite:" + result.Error);
        }
        else
        {
            Debug.Log("Invite was successful:" + result.RawResult);
        }
    }
    public void DailyRewardPopup()
    {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        if (!GameObject.Find("Canvas").transform.transform.Find("DailyRewardsPopup").gameObject.activeSelf)
        {
            GameObject.Find("Canvas").transform.transform.Find("DailyRewardsPopup").gameObject.SetActive(true);
        }
    
    }
    /// <summary>
    /// Opens the crown popup and hides the crown timer. The CrownPopUp case of CloseMenu shows the
    /// timer again.
    /// </summary>
    public void OpenCrownGame()
    {
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        GameObject.Find("Canvas").transform.transform.Find("CrownPopUp").gameObject.SetActive(true);
        GameObject.Find("Canvas").transform.Find("CrownGameButton").transform.Find("Image").transform.Find("time").transform.Find("Timer").gameObject.SetActive(false);
    }


    /// <summary>
    /// Depth-first search below root. Every descendant whose name matches is deactivated, and its
    /// own subtree is not searched further. Descendants that do not match are searched recursively,
    /// so matches at any depth are found.
    /// </summary>
    void deactiveComponent(Transform root, string component)
    {
        for (int i = 0; i < root.childCount; i++)
        {
            Transform child = root.GetChild(i);

            if (child.name == component)
            {
                child.gameObject.SetActive(false);

                Debug.LogWarning("root\u00A0deactive\u00A0childName:\u00A0" + child.name);
            }
            else
            {
                deactiveComponent(child, component);
            }

        }
    }
}
