/*
 * Starts the AMR ad SDK as a scene singleton and turns ad lifecycle callbacks into analytics
 * events and in-game rewards. Start fills the config, starts the SDK, requests one interstitial
 * and one rewarded video, and then registers the callbacks that the SDK calls from then on.
 * Rewarded videos pass through two pieces of shared state. The rewardedStatus field moves from
 * Ready to Show to Complete or Fail and finally to Dismiss. The PlayerPrefs key
 * "RewardedVideoAwards" is read as a reward number and reset to 0 here, but never set above 0 in
 * this class. The amazon flag chooses which ids and Adjust event tokens are used.
 */
using System;
using AMR;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;
using System.Collections;
using System.Collections.Generic;
using InitScriptName;
using com.adjust.sdk;
using Facebook.Unity;
using UnityEngine.Purchasing;

/// <summary>
/// Holds the ad config, the rewarded-video state and every callback target for the SDK, so the
/// SDK's callbacks act on whichever component is current in Instance.
/// </summary>
public  class AdmostStart : MonoBehaviour
{
    #region Singleton
    /// <summary>
    /// Set by Awake to the first instance, and set again in Start. The callbacks and the flag
    /// checks all read amazon through this reference rather than through this.
    /// </summary>
    public  static AdmostStart Instance;

    /// <summary>
    /// Filled only by GotoMap from the "lastOpenedLevel" PlayerPrefs key, and used there to pick
    /// the map scene.
    /// </summary>
    public int lastOpenedLevel;

    /// <summary>
    /// Kept as a field so that GdprCondition can restart the SDK with the same ids plus the consent
    /// values.
    /// </summary>
    private AMRSdkConfig config = new AMRSdkConfig();
    public RewardedState rewardedStatus;
    /// <summary>
    /// A rewarded video normally moves from None or Ready to Show, then Complete, then Dismiss.
    /// Fail is set only by OnVideoFail. OnVideoDismiss grants a reward only when it finds Complete.
    /// </summary>
    public enum RewardedState
    {
        None,
        Ready,
        Show,
        Dismiss,
        Complete,
        Fail
    }
    /// <summary>
    /// Start resets this to false before reading it, so the value set in the inspector does not
    /// reach the id selection in Start.
    /// </summary>
    public bool amazon = false;

    static bool adjustReady = false;
     public void Update()
    {
        if (AMRSDK.initialized() && !adjustReady)
        {
            Debug.LogError("AdmostStart Update Adjust Start");
        }
    }

    /// <summary>
    /// Only the first instance claims Instance. A later copy destroys its whole GameObject, not
    /// just this component.
    /// </summary>
    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        else
        {
            GameObject.Destroy(gameObject);
        }
    }
    


    // Start is called before the first frame update
    void Start()
    {
        // Instance is assigned before the amazon check that follows, because that check reads the
        // flag through Instance.
        amazon = false; 
        Instance = this;

        rewardedStatus = RewardedState.None;

        if (Instance.amazon == false)
        {
            config.ApplicationIdAndroid = "<Your Android Application Id>";
            config.ApplicationIdIOS = "<Your IOS Application Id>";
            config.BannerIdAndroid = "<Your Android Banner Zone Id>";
            config.BannerIdIOS = "<Your IOS Banner Zone Id>";
            config.InterstitialIdAndroid = "<Your Android Interstitial Zone Id>";
            config.InterstitialIdIOS = "<Your IOS Interstitial Zone Id>";
            config.RewardedVideoIdAndroid = "<Your Android Rewarded Video Zone Id>";
            config.RewardedVideoIdIOS = "<Your IOS Rewarded Video Zone Id>";
        }
        else
        {
            config.ApplicationIdAndroid = "<Your Amazon Android Application Id>";
            config.ApplicationIdIOS = "<Your IOS Application Id>";
            config.BannerIdAndroid = "<Your Android Banner Zone Id>";
            config.BannerIdIOS = "<Your IOS Banner Zone Id>";
            config.InterstitialIdAndroid = "<Your Amazon Android Interstitial Zone Id>";
            config.InterstitialIdIOS = "<Your IOS Interstitial Zone Id>";
            config.RewardedVideoIdAndroid = "<Your Amazon Android Rewarded Video Zone Id>";
            config.RewardedVideoIdIOS = "<Your IOS Rewarded Video Zone Id>";
        }
        
        // The SDK is started with the filled config before any load call. The loads queue one ad
        // of each type; OnInterstitialDismiss requests the next interstitial.
        AMRSDK.startWithConfig(config);
        AMRSDK.loadInterstitial();
        AMRSDK.loadRewardedVideo();

        // These rewarded callbacks update rewardedStatus, and OnVideoDismiss relies on that status
        // to decide whether to pay.
        AMRSDK.setOnRewardedVideoReady(OnVideoReady);
        AMRSDK.setOnRewardedVideoShow(OnVideoShow);
        AMRSDK.setOnRewardedVideoDismiss(OnVideoDismiss);
        AMRSDK.setOnRewardedVideoComplete(OnVideoComplete);
        AMRSDK.setOnRewardedVideoFail(OnVideoFail);

        AMRSDK.setOnInterstitialReady(OnInterstitialReady);
        AMRSDK.setOnInterstitialShow(OnInterstitialShow);
        AMRSDK.setOnInterstitialFail(OnInterstitialFail);
        AMRSDK.setOnInterstitialDismiss(OnInterstitialDismiss);
    }

    /// <summary>
    /// Passes the interstitial and rewarded zone ids of the current store variant to the SDK's test
    /// suite.
    /// </summary>
    public void StarTestSuite()
    {
        Debug.Log("TEST BAŞLADI");
        if (Instance.amazon == false)
        {
            AMRSDK.startTestSuite(new string[] { "<Your Android Interstitial Zone Id>", "<Your Android Rewarded Video Zone Id>" });
        }
        else
        {
            AMRSDK.startTestSuite(new string[] { "<Your Amazon Android Interstitial Zone Id>", "<Your Amazon Android Rewarded Video Zone Id>" });

        }
    }

    /// <summary>
    /// Hands the Adjust id on to the ad SDK, so revenue can be linked to the Adjust user.
    /// </summary>
    public void AdjustUserId(string adid)
    {
        Debug.LogError("AdjustUserId: "+adid);
        AMRSDK.setAdjustUserId(adid);
    }
    

    /// <summary>
    /// Marks the user as subject to GDPR and consenting. It then calls startWithConfig again with
    /// the same config, so all the ids set in Start are kept.
    /// </summary>
    public void GdprCondition()
    {
        config.SubjectToGDPR = "1";
        config.UserConsent = "1";

        AMRSDK.startWithConfig(config);
    }

    //-------------------------- Interstitial Ads ---------------------------//

    public void OnInterstitialReady(string networkName, double ecpm)
    {
        Debug.Log("<AMRSDK> OnInterstitialReady: " + networkName);
    }

    /// <summary>
    /// Clears the "adShowFunc" key and sends one show event to each analytics target: Adjust (a
    /// token per store variant), the Facebook "ADS" event, FireEvents and Unity Analytics.
    /// </summary>
    public void OnInterstitialShow()
    {
        Debug.Log("<AMRSDK> OnInterstitialShow");
        PlayerPrefs.SetInt("adShowFunc", 0);
        if (Instance.amazon == false)
        {
            Adjust.trackEvent(new AdjustEvent("7xdmf8"));
        }
        else
        {
            Adjust.trackEvent(new AdjustEvent("k9fore"));
        }
        // Integer division maps pairs of RG_number values to one game index. For example, 4 gives
        // (4+1)/2 = 2, 5 gives 3, and 0 gives 0.
        int gameIndex = (PlayerPrefs.GetInt("RG_number") + 1) / 2;

                                // When "RewadLevels" is 5, the event carries the game index and
                                // the level from "lastOpenedLevel_rewarded". Otherwise it carries
                                // game index 0 and "lastOpenedLevel".
                                if (PlayerPrefs.GetInt("RewadLevels")== 5)
                                {
                                   LogADSEvent("AdsShow", 1, gameIndex, PlayerPrefs.GetInt("lastOpenedLevel_rewarded"), 1);
                                }
                                else
                                {
                                   LogADSEvent("AdsShow", 1, 0, PlayerPrefs.GetInt("lastOpenedLevel"), 1);
                                }
            FireEvents.Instance.AnalyticsMonetization("Adsshow");
             Analytics.CustomEvent("ads", new Dictionary<string, object>() { { "ads", 1 }, { "ads_even", 1 } });
        }

    public void OnInterstitialFail(string error)
    {
        Debug.Log("<AMRSDK> OnInterstitialFail: " + error);
    }

    /// <summary>
    /// Requests a new interstitial as soon as the current one closes, so another is queued for the
    /// next show.
    /// </summary>
    public void OnInterstitialDismiss()
    {
        AMRSDK.loadInterstitial();
        Debug.Log("<AMRSDK> OnInterstitialDismiss");
    }
    //-------------------------- Rewarded Video Ads --------------------//

    public void OnVideoReady(string networkName, double ecpm)
    {
        rewardedStatus = RewardedState.Ready;
        Debug.Log("<AMRSDK> OnVideoReady: " + networkName + "with ecpm: " + ecpm);
    }

    /// <summary>
    /// Award number 4 belongs to the daily rewards popup. Its Loading overlay is hidden as soon as
    /// the video appears. GameObject.Find returns null if no active "Canvas" exists, and the
    /// chained calls would then throw.
    /// </summary>
    public void OnVideoShow()
    {
        rewardedStatus = RewardedState.Show;
        int RewAward = PlayerPrefs.GetInt("RewardedVideoAwards");

        if (RewAward == 4)
        {
            if (GameObject.Find("Canvas").transform.Find("DailyRewardsPopup").transform.Find("Loading").gameObject.activeSelf)
            {
                GameObject.Find("Canvas").transform.Find("DailyRewardsPopup").transform.Find("Loading").gameObject.SetActive(false);
            }
        }

        Debug.Log("<AMRSDK> OnVideoShow");
        //analytic custom event
        LogADSEvent("RewardedShow", 1, 0, PlayerPrefs.GetInt("lastOpenedLevel"), 1);
        //Adjust
        if (Instance.amazon == false)
        {
            Adjust.trackEvent(new AdjustEvent("r6e9ix"));
        }
        else
        {
            Adjust.trackEvent(new AdjustEvent("gup6yu"));
        }

    }

    /// <summary>
    /// Counts every dismissal for the device's lifetime in "rewardedSeen". Adjust milestone events
    /// fire only at counts 3, 4, 5, 7 and 9. For example, a stored 6 becomes 7 and fires the fourth
    /// token, while a stored 7 becomes 8 and fires nothing.
    /// </summary>
    public void OnVideoDismiss()
    {
        Debug.Log("<AMRSDK> - OnVideoDismiss");
        int RewardCount = PlayerPrefs.GetInt("rewardedSeen");
        RewardCount += 1;
        PlayerPrefs.SetInt("rewardedSeen", RewardCount);
        Debug.Log("Rewarded Seen" + RewardCount);
        if (Instance.amazon == false)
        {
            if (RewardCount == 3)
            {
                Adjust.trackEvent(new AdjustEvent("4cgvkc"));
            }
            else if (RewardCount == 4)
            {
                Adjust.trackEvent(new AdjustEvent("ya4e2w"));
            }
            else if (RewardCount == 5)
            {
                Adjust.trackEvent(new AdjustEvent("ni9fjy"));
            }
            else if (RewardCount == 7)
            {
                Adjust.trackEvent(new AdjustEvent("ink8b4"));
            }
            else if (RewardCount == 9)
            {
                Adjust.trackEvent(new AdjustEvent("z3uc09"));
            }
        }
        else
        {
            if (RewardCount == 3)
            {
                Adjust.trackEvent(new AdjustEvent("4gmaj8"));
            }
            else if (RewardCount == 4)
            {
                Adjust.trackEvent(new AdjustEvent("vj7978"));
            }
            else if (RewardCount == 5)
            {
                Adjust.trackEvent(new AdjustEvent("r3h8qd"));
            }
            else if (RewardCount == 7)
            {
                Adjust.trackEvent(new AdjustEvent("6um4ex"));
            }
            else if (RewardCount == 9)
            {
                Adjust.trackEvent(new AdjustEvent("njxzjb"));
            }
        }
        // The reward is paid only if OnVideoComplete ran before the dismiss. After a skipped video
        // the status stays Show, so nothing is paid, and "RewardedVideoAwards" keeps its value
        // because the reset below sits inside this block.
        if (rewardedStatus == RewardedState.Complete)
        {
        int award = PlayerPrefs.GetInt("RewardedVideoAwards");

        // Award numbers 1 to 8 select the reward. Any other value, including 0, matches no case
        // and grants nothing, but completion is still logged and the key is still reset below.
        switch (award)
        {
            case 1:

                // Case 1 adds one gem straight into PlayerPrefs, plays the reward animation and
                // logs it. GotoMap then leaves for the map scene after about a second.
                PlayerPrefs.SetInt("Gems", PlayerPrefs.GetInt("Gems") + 1);
                InOutManager.instance.startAnimation(1, 0, 0, 0);
                FireEvents.Instance.AnalyticsMonetization("RewardedShowAppQuitStars");
                FireEvents.Instance.AnalyticsEarnGems("Source_RewardedVideoAppQuit" , PlayerPrefs.GetInt("OpenLevel"),  1);
                StartCoroutine(GotoMap());
                break;
            case 2:
                if (Instance.amazon == false)
                {
                    Adjust.trackEvent(new AdjustEvent("4iiiwy"));
                }
                else
                {
                    Adjust.trackEvent(new AdjustEvent("lj208o"));

                }

                InOutManager.instance.startAnimationReward(1, 0, 0, 0);
                FireEvents.Instance.AnalyticsMonetization("RewardedShowShopCoins");
                FireEvents.Instance.AnalyticsEarnGems("RewardedShowShopStars" , PlayerPrefs.GetInt("OpenLevel"),  1);
                break;
            case 3:
                if (Instance.amazon == false)
                {
                    Adjust.trackEvent(new AdjustEvent("yuhwkc"));
                }
                else
                {
                    Adjust.trackEvent(new AdjustEvent("bct8ka"));

                }

                // Case 3 triggers the RewardedBoost on the first child of "-Meshes" and then
                // resumes play. It sets Playing when "RewadLevels" is 5; otherwise it sets
                // GameTutorial, except when the game is in Practice.
                GameObject.Find("-Meshes").gameObject.transform.GetChild(0).GetComponent<RewardedBoost>().randomInterval();
                if (PlayerPrefs.GetInt("RewadLevels") == 5)
                {
                    GamePlay.Instance.GameStatus = GameState.Playing;
                }
                else
                {
                    if (GamePlay.Instance.GameStatus != GameState.Practice)
                    {
                        GamePlay.Instance.GameStatus = GameState.GameTutorial; 
                    }
                }
                FireEvents.Instance.AnalyticsMonetization("RewardedShowDynamite");
                break;
            case 4:
                if (Instance.amazon == false)
                {
                    Adjust.trackEvent(new AdjustEvent("ncbsnp"));
                }
                else
                {
                    Adjust.trackEvent(new AdjustEvent("883ap0"));
                }

                    // Case 4 hides the popup's Loading overlay and its return-ads button before
                    // calling TurnWheel(false) on the same DailyRewardsInterface.
                    if (GameObject.Find("Canvas").transform.Find("DailyRewardsPopup").transform.Find("Loading").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("DailyRewardsPopup").transform.Find("Loading").gameObject.SetActive(false);
                    }

                    if (GameObject.Find("Canvas").transform.Find("DailyRewardsPopup").GetComponent<DailyRewardsInterface>().ReturnAdsButton.activeSelf)
                    {
                      GameObject.Find("Canvas").transform.Find("DailyRewardsPopup").GetComponent<DailyRewardsInterface>().ReturnAdsButton.SetActive(false);
                    }
                 GameObject.Find("Canvas").transform.Find("DailyRewardsPopup").GetComponent<DailyRewardsInterface>().TurnWheel(false);
                 FireEvents.Instance.AnalyticsMonetization("RewardedShowDailyReward");
                break;
            case 5:
                if (Instance.amazon == false)
                {
                    Adjust.trackEvent(new AdjustEvent("m9fsgc"));
                }
                else
                {
                    Adjust.trackEvent(new AdjustEvent("ymvp44"));
                }
                InOutManager.instance.startAnimationReward(1, 0, 0, 0);
                FireEvents.Instance.AnalyticsMonetization("RewardedShowPlayonStars");
                FireEvents.Instance.AnalyticsEarnGems("Source_RewardedVideoPlayon", PlayerPrefs.GetInt("OpenLevel"), 1);
                break;
            case 6:
                if (Instance.amazon == false)
                {
                    Adjust.trackEvent(new AdjustEvent("xzse6o"));
                }
                else
                {

                    Adjust.trackEvent(new AdjustEvent("s0umk8"));
                }
                // The rewardedEvent flag is set before ShootStar starts. The coroutine is started
                // on the AnimationManager itself, so it runs only while that component's
                // GameObject is active.
                GameObject.Find("Canvas").transform.Find("MenuComplete").GetComponent<AnimationManager>().rewardedEvent = true;
                GameObject.Find("Canvas").transform.Find("MenuComplete").GetComponent<AnimationManager>().StartCoroutine(GameObject.Find("Canvas").transform.Find("MenuComplete").GetComponent<AnimationManager>().ShootStar());
                break;
            case 7:
                if (Instance.amazon == false)
                {
                    Adjust.trackEvent(new AdjustEvent("yn89p7"));
                }
                else
                {
                    Adjust.trackEvent(new AdjustEvent("98qxdn"));
                }
                // The chest's DoubleClaim coroutine is hosted on the ChestGift component. The gems
                // logged for it come from ChestGift.Instance.str.
                GameObject.Find("Canvas").transform.Find("Claimscreen").GetComponent<ChestGift>().StartCoroutine(GameObject.Find("Canvas").transform.Find("Claimscreen").GetComponent<ChestGift>().DoubleClaim());
                FireEvents.Instance.AnalyticsMonetization("RewardedShowChestDoubleStars");
                FireEvents.Instance.AnalyticsEarnGems("Source_RewardedVideoChest" ,PlayerPrefs.GetInt("OpenLevel"),ChestGift.Instance.str);
                break;
            case 8:

                if (Instance.amazon == false)
                {
                    Adjust.trackEvent(new AdjustEvent("yd7zlm"));
                }
                else
                {
                    Adjust.trackEvent(new AdjustEvent("7l96yh"));
                }
                // Case 8 grants one life through InOutManager's life animation.
                InOutManager.instance.startAnimationLife(1);
                FireEvents.Instance.AnalyticsMonetization("RewardedShowLiveShopHeart");
                break;
        }

                if (rewardedStatus == RewardedState.Ready)
                {
                    if(rewardedStatus == RewardedState.Show)
                    {
                        if (PlayerPrefs.GetInt("RewardedVideoAwards") == 4)
                        {
                         if (GameObject.Find("Canvas").transform.Find("DailyRewardsPopup").transform.Find("Loading").gameObject.activeSelf)
                         {
                             GameObject.Find("Canvas").transform.Find("DailyRewardsPopup").transform.Find("Loading").gameObject.SetActive(false);
                         }

                         if (GameObject.Find("Canvas").transform.Find("DailyRewardsPopup").GetComponent<DailyRewardsInterface>().ReturnAdsButton.activeSelf)
                         {
                             GameObject.Find("Canvas").transform.Find("DailyRewardsPopup").GetComponent<DailyRewardsInterface>().ReturnAdsButton.SetActive(true);
                         }
                        }
                    }
                }
            

            // After any award, completion is logged and the key is reset to 0. This stops a later
            // dismiss from paying the same reward again without a new award number. The status is
            // set to Dismiss.
            AnalyticsEvent();
            PlayerPrefs.SetInt("RewardedVideoAwards", 0);
            rewardedStatus = RewardedState.Dismiss;
        }
        //interstitial
        AdUtils.loadInterstitialAd();
        Debug.LogError("RewardedStatus: " +rewardedStatus);
    }

    public void OnVideoComplete()
    {
        // Only records completion. The reward itself is applied later in OnVideoDismiss, once the
        // video is closed.
        rewardedStatus = RewardedState.Complete;
        Debug.Log("<AMRSDK> - OnVideoComplete");
    }

    public void OnVideoFail(string errorMessage)
    {
        // Clears the award number so that a failed video cannot be paid by a later dismiss. For
        // the daily reward (4), it also hides the Loading overlay.
        rewardedStatus = RewardedState.Fail;

        int RewAward = PlayerPrefs.GetInt("RewardedVideoAwards");

        if (RewAward == 4)
        {
            if (GameObject.Find("Canvas").transform.Find("DailyRewardsPopup").transform.Find("Loading").gameObject.activeSelf)
            {
                GameObject.Find("Canvas").transform.Find("DailyRewardsPopup").transform.Find("Loading").gameObject.SetActive(false);
            }
        }

        PlayerPrefs.SetInt("RewardedVideoAwards", 0);
        Debug.Log("<AMRSDK> OnVideoFail called and reason is : " + errorMessage);
    }

    /// <summary>
    /// Lifecycle events are forwarded only after the SDK has initialized. Pause is sent as onPause
    /// then onStop, and resume as onStart then onResume.
    /// </summary>
    void OnApplicationPause(bool paused)
    {
        
        if (!AMRSDK.initialized())
        {
            return;
        }

        if (paused)
        {
            AMRSDK.onPause();
            AMRSDK.onStop();
        }
        else
        {
             AMRSDK.onStart();
             AMRSDK.onResume();
        }
    }

    void OnApplicationQuit()
    {
        AMRSDK.onDestroy();
    }

    //Analytic Code
    void AnalyticsEvent()
    {
        // Uses the same game index formula and level-key choice as OnInterstitialShow, but with
        // the "RewardedComplete" label.
        int gameIndex = (PlayerPrefs.GetInt("RG_number") + 1) / 2;
                            if (PlayerPrefs.GetInt("RewadLevels")== 5)
                            {
                                LogADSEvent("RewardedComplete",1, gameIndex, PlayerPrefs.GetInt("lastOpenedLevel_rewarded"),1);
                            }
                            else
                            {
                                LogADSEvent("RewardedComplete",1,0,PlayerPrefs.GetInt("lastOpenedLevel"),1);
                            }

        // Sends the same Unity Analytics "ads" payload as an interstitial show, so the two events
        // are not told apart in this event.
        Analytics.CustomEvent("ads", new Dictionary<string, object>() { { "ads", 1 }, { "ads_even", 1 } });

    }

    /// <summary>
    /// Waits one second of scaled time, then shows the Canvas Loading overlay. The very short
    /// second wait gives the overlay a frame before the scene load starts.
    /// </summary>
    IEnumerator GotoMap()
    {
        yield return new WaitForSeconds(1f);
        lastOpenedLevel = PlayerPrefs.GetInt("lastOpenedLevel");
        GameObject.Find("Canvas").transform.Find("Loading").gameObject.SetActive(true);
        yield return new WaitForSeconds(0.001f);
        PlayerPrefs.SetInt("openMenuPlay", 1);
        // Levels 0 to 999 load "map" and levels 1000 to 3999 load "map2". For example, 1500 loads
        // "map2". Negative values or values of 4000 and up load no scene, although "openMenuPlay"
        // has already been set to 1.
        if (lastOpenedLevel >= 0 && lastOpenedLevel < 1000)
        {
            SceneManager.LoadSceneAsync("map");
        }
        else if (lastOpenedLevel >= 1000 && lastOpenedLevel < 4000)
        {
            SceneManager.LoadSceneAsync("map2");
        }
    }

    /// <summary>
    /// Adds one gem through InitScript instead of writing PlayerPrefs directly as case 1 does.
    /// </summary>
    public void giveRewardStar()
    {
        InitScript.Instance.AddGems(1);
    }


    /// <summary>
    /// Sends a Facebook app event named "ADS" whose value to sum is valToSum cast to float, with
    /// the label, value, game index and level index as parameters.
    /// </summary>
    public void LogADSEvent(string label, int value, int game_Index, int level_Index, double valToSum)
    {
        var parameters = new Dictionary<string, object>();
        parameters["Label"] = label;
        parameters["Value"] = value;
        parameters["Game_Index"] = game_Index;
        parameters["Level_Index"] = level_Index;
        FB.LogAppEvent("ADS", (float)valToSum, parameters);

    }

   /// <summary>
   /// Uses the same "ADS" event name as LogADSEvent but carries Reward_Index instead of Game_Index,
   /// so the two can be told apart only by their parameters.
   /// </summary>
   public void LogADSREWARDEDEvent(string label, int value, int reward_Index, int level_Index, double valToSum)
    {
        var parameters = new Dictionary<string, object>();
        parameters["Label"] = label;
        parameters["Value"] = value;
        parameters["Level_Index"] = level_Index;
        parameters["Reward_Index"] = reward_Index;
        FB.LogAppEvent("ADS", (float)valToSum, parameters); 

    }

    #endregion

}

/// <summary>
/// Marked Serializable so Unity can store it and show it in the inspector. It pairs a game state
/// and an ad type with an integer everyLevel, none of which is read in this class.
/// </summary>
[Serializable]
public class AdEvents
{
    public GameState gameEvent;
    public AdType adType;
    public int everyLevel;
}
