/*
 * Holds one persistent component that starts Firebase Analytics and offers a set of event methods.
 * Start registers the static Instance, keeps the object across scene loads and asks Firebase to
 * check its dependencies. InitializeFirebase runs only when that check reports Available. Most
 * event methods share one lookup: a saved RewadLevels of 5 selects the reward level state, and any
 * other value selects the regular OpenLevel.
 */
using UnityEngine;
using Firebase;
using Firebase.Analytics;

public class FireEvents : MonoBehaviour
{
    /// <summary>
    /// Static handle set by the first instance to run Start. A later instance on another object has
    /// its GameObject destroyed.
    /// </summary>
    public static FireEvents Instance;
    /// <summary>
    /// Starts as UnavailableOther and is replaced by the result of the dependency check once its
    /// task completes.
    /// </summary>
    public DependencyStatus dependencyStatus = DependencyStatus.UnavailableOther;
    /// <summary>
    /// Becomes true only at the end of InitializeFirebase, after each of its setting calls.
    /// </summary>
    protected bool firebaseInitialized = false;

    // Start is called before the first frame update
    public virtual void Start()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        else if (Instance != this)
        {
            Destroy(gameObject);
        }

        DontDestroyOnLoad(gameObject);
        // The check runs asynchronously, so Start returns before Firebase is ready. The
        // continuation reads task.Result and then either initializes or logs the returned status.
        FirebaseApp.CheckAndFixDependenciesAsync()
            .ContinueWith(task => {
                dependencyStatus = task.Result;
                if (dependencyStatus == DependencyStatus.Available)
                {
                    InitializeFirebase();
                }
                else
                {
                    Debug.LogError(
                      "Could not resolve all Firebase dependencies: " + dependencyStatus);
                }
            }
            );
    }

    /// <summary>
    /// Called only from the dependency-check continuation in Start, after the status is Available.
    /// </summary>
    private void InitializeFirebase()
    {
        Debug.Log("Enabling data collection.");
        FirebaseAnalytics.SetAnalyticsCollectionEnabled(true);

        Debug.Log("Set user properties.");
        FirebaseAnalytics.SetUserProperty(
          FirebaseAnalytics.UserPropertySignUpMethod,
          "Google");

        // TimeSpan arguments are hours, minutes and seconds, giving a 10 second minimum session
        // and a 30 minute timeout.
        FirebaseAnalytics.SetMinimumSessionDuration(new System.TimeSpan(0, 0, 10));
        FirebaseAnalytics.SetSessionTimeoutDuration(new System.TimeSpan(0, 30, 0));
        firebaseInitialized = true;
    }

    public void AnalyticsLevelDesign(string LevelAction, int Value)
    {
        int levelName;
        int level;
        // Only a RewadLevels value of 5 selects reward state. levelName is RG_number halved and
        // rounded up by integer division: RG_number 1 gives 1, 3 gives 2 and 4 gives 2. level then
        // comes from OpenLevel_reward. Otherwise levelName is 0 and level is OpenLevel.
        if(PlayerPrefs.GetInt("RewadLevels")==5){
            levelName =(PlayerPrefs.GetInt("RG_number") + 1) / 2;
            level = PlayerPrefs.GetInt("OpenLevel_reward");
        }else{
            levelName = 0;
            level = PlayerPrefs.GetInt("OpenLevel");
        }
        // The parts are joined with no separator before each label, so each value runs straight
        // into the next label text.
        Debug.Log("LevelAction : " + LevelAction + "LevelName : " + levelName + "Level : " + level + "Value : " + Value);
    }

    public void AnalyticsLevelStart()
    {
        int levelName = 0;
        int level = 0;
        if (PlayerPrefs.GetInt("RewadLevels") == 5)
        {
            levelName = (PlayerPrefs.GetInt("RG_number") + 1) / 2;
            level = PlayerPrefs.GetInt("OpenLevel_reward");
        }else{
            levelName = 0;
            level = PlayerPrefs.GetInt("OpenLevel");
        }
    }

    public void AnalyticsLevelEnd()
    {
        int levelName = 0;
        int level = 0;
        if (PlayerPrefs.GetInt("RewadLevels") == 5)
        {
            levelName = (PlayerPrefs.GetInt("RG_number") + 1) / 2;
            level = PlayerPrefs.GetInt("OpenLevel_reward");
        }
        else
        {
            levelName = 0;
            level = PlayerPrefs.GetInt("OpenLevel");
        }
    }

    public void AnalyticsSpendGems(string ItemName,int Value)
    {
        int levelName = 0;
        int level = 0;
        if (PlayerPrefs.GetInt("RewadLevels") == 5)
        {
            levelName = (PlayerPrefs.GetInt("RG_number") + 1) / 2;
            level = PlayerPrefs.GetInt("OpenLevel_reward");
        }
        else
        {
            levelName = 0;
            level = PlayerPrefs.GetInt("OpenLevel");
        }

    }

    /// <summary>
    /// The level number arrives as the Level argument instead of being read from OpenLevel, so only
    /// levelName is derived from PlayerPrefs.
    /// </summary>
    public void AnalyticsEarnGems(string ItemName, int Level, int Value)
    {
        int levelName = 0;
        if (PlayerPrefs.GetInt("RewadLevels") == 5)
        {
            levelName = (PlayerPrefs.GetInt("RG_number") + 1) / 2;
        }
    }

    public void AnalyticsMonetization(string AdType)
    {
        int levelName = 0;
        int level = 0;
        if (PlayerPrefs.GetInt("RewadLevels") == 5)
        {
            levelName = (PlayerPrefs.GetInt("RG_number") + 1) / 2;
            level = PlayerPrefs.GetInt("OpenLevel_reward");
        }
        else
        {
            levelName = 0;
            level = PlayerPrefs.GetInt("OpenLevel");
        }
    }
    public void AnalyticsBalances()
    {
        Debug.Log("Lifes: "+ PlayerPrefs.GetInt("Lifes"));
        // Boost counts are stored under the BoostType member name, for example the key
        // "ColorBallBoost".
        Debug.Log("Get boost colorball: " + PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()));
        Debug.Log("Get boost fireball: " + PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()));
        Debug.Log("Get boost Aim: " + PlayerPrefs.GetInt(BoostType.AimBoost.ToString()));
        Debug.Log("Get boost Tripple: " + PlayerPrefs.GetInt(BoostType.ExtraSwitchBallsBoost.ToString()));
        Debug.Log("Gems: " + PlayerPrefs.GetInt("Gems"));

        int lifes = PlayerPrefs.GetInt("Lifes");
        int colorBallBoost = PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString());
        int fireBallBoost = PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString());
        int aimBoost = PlayerPrefs.GetInt(BoostType.AimBoost.ToString());
        int extraSwitchBallsBoost = PlayerPrefs.GetInt(BoostType.ExtraSwitchBallsBoost.ToString());
        int gems = PlayerPrefs.GetInt("Gems");

        int levelName = 0;
        int level = 0;
        if (PlayerPrefs.GetInt("RewadLevels") == 5)
        {
            levelName = (PlayerPrefs.GetInt("RG_number") + 1) / 2;
            level = PlayerPrefs.GetInt("OpenLevel_reward");
        }
        else
        {
            levelName = 0;
            level = PlayerPrefs.GetInt("OpenLevel");
        }
    }
    /// <summary>
    /// Level state is looked up the same way as in AnalyticsLevelDesign.
    /// </summary>
    public void AnalyticsEcommercePurchase(string ItemId, float Price)
    {
        int levelName = 0;
        int level = 0;
        if (PlayerPrefs.GetInt("RewadLevels") == 5)
        {
            levelName = (PlayerPrefs.GetInt("RG_number") + 1) / 2;
            level = PlayerPrefs.GetInt("OpenLevel_reward");
        }
        else
        {
            levelName = 0;
            level = PlayerPrefs.GetInt("OpenLevel");
        }
    }

    public void First_Launch()
    {
    }

    public void App_Launch()
    {
    }

    public void Main_Menu_Play_Button()
    {
    }

    public void Level_Start_1()
    {
    }

    public void Level_Start_2()
    {
    }

    public void Menu_Complete_1()
    {
    }

    public void Menu_Complete_2()
    {
    }

    public void Menu_Complete_1_Next_Button()
    {
    }

    public void Menu_Complete_2_Next_Button()
    {
    }

    public void Tutorial_Play_Button()
    {
    }

    public void L1_Moves(string moveCountString)
    {
    }

    public void L2_Moves(string moveCountString)
    {
    }
}
