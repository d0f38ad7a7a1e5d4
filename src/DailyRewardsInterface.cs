/*
 * Runs a daily lucky-wheel panel. On enable it asks for a rewarded video, refreshes DailyRewards,
 * and picks which spin button or countdown to show from two PlayerPrefs counters,
 * "FirstDailyReward" and "AdsDailyReward". A spin can be free, or started from the return button
 * after an ad. It picks one of six 60-degree stops and rotates Circle over 4 seconds in Update. It
 * then turns the resting angle into an award index. AwardOpen shows the amount; ClaimAward grants
 * the item, updates the counters and refreshes the UI. Once AdsDailyReward reaches 2, Middle is
 * hidden and TomorrowCome with ContinueButton is shown.
 */
using System;
using System.Collections;
using AMR;
using El_Fruit;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class DailyRewardsInterface : MonoBehaviour {

    /// <summary>
    /// Set in Start only while still null, so the first instance to reach Start stays the shared
    /// one.
    /// </summary>
    public static DailyRewardsInterface instance;
    public GameObject Circle;
    public GameObject CloseButton;
    public GameObject AdsTurnButton;
    public GameObject FreeTurnButton;
    public GameObject ReturnAdsButton;
    public GameObject ClaimButton;
    public GameObject TomorrowCome;
    public GameObject Middle;
    public GameObject AwardBackground;
    public GameObject ContinueButton;
    public GameObject Loading;
    public Text AwardText;
    public Text txtTimeDue;
    private bool _isStarted;
    private float[] _sectorsAngles;
    /// <summary>
    /// Absolute, negative target for the current spin: five full turns plus one stop, e.g. -(5 *
    /// 360 + 120) = -1920.
    /// </summary>
    private float _finalAngle;
    /// <summary>
    /// Lerp start. After each spin it holds the resting angle reduced by % 360, which keeps the
    /// sign, so it lies in (-360, 0] and the next spin starts where the wheel stopped.
    /// </summary>
    private float _startAngle;
    /// <summary>
    /// Seconds elapsed in the current spin; TurnWheel resets it to 0 and it is capped at 4 when the
    /// spin ends.
    /// </summary>
    private float _currentLerpRotationTime;
    public float angle;
    public float t;

    private bool TurnType;
    /// <summary>
    /// Award index 0 to 5, set by AwardOpen and read by ClaimAward to choose the prize.
    /// </summary>
    private int AwardNumber;
    public GameObject StarObj;
    public GameObject ColorObj;
    public GameObject FireObj;
    public GameObject MaskObj;
    
    /// <summary>
    /// Clears return-ad and loading states before asking the ad SDK for a video and rebuilding the
    /// buttons from fresh reward state.
    /// </summary>
    private void OnEnable() {
        if(ReturnAdsButton.gameObject.activeSelf) {
            ReturnAdsButton.gameObject.SetActive(false);
        }
        
        if(Loading.gameObject.activeSelf) {
            Loading.gameObject.SetActive(false);
        }
        
        AMRSDK.loadRewardedVideo();
        DailyRewards.instance.CheckRewards();
        UpdateUI();
    }

    void Awake() {}

    /// <summary>
    /// Cached by UpdateUI from DailyRewards.availableReward and read every frame by Update.
    /// </summary>
    bool isRewardAvailableNow;
    
    /// <summary>
    /// Chooses one of four button states from the two counters, then shows either the wheel
    /// (Middle) or the come-back-tomorrow view.
    /// </summary>
    public void UpdateUI() {
        isRewardAvailableNow = false;
        if(DailyRewards.instance.availableReward > 0) {
            isRewardAvailableNow = true;
        }
        // Until a claim sets FirstDailyReward to 2, an available reward shows only the free-turn
        // button and hides the countdown.
        if(PlayerPrefs.GetInt("FirstDailyReward") < 2 && isRewardAvailableNow == true) {
            FreeTurnButton.gameObject.SetActive(isRewardAvailableNow);
            txtTimeDue.gameObject.SetActive(!isRewardAvailableNow);
        }
        else if(PlayerPrefs.GetInt("AdsDailyReward") == 0 && isRewardAvailableNow == true) {
            FreeTurnButton.gameObject.SetActive(false);
            txtTimeDue.gameObject.SetActive(false);
            if(AMRSDK.isRewardedVideoReady()) {
                if(AdsTurnButton.gameObject.activeSelf == false && ClaimButton.gameObject.activeSelf == false) {
                    AdsTurnButton.gameObject.SetActive(true);
                    if(DailyRewards.instance.Warning.gameObject.activeSelf == false) {
                        DailyRewards.instance.Warning.gameObject.SetActive(true);
                    }
                    if(ReturnAdsButton.gameObject.activeSelf) {
                        ReturnAdsButton.gameObject.SetActive(false);
                    }
                    if(Loading.gameObject.activeSelf) {
                        Loading.gameObject.SetActive(false);
                    }
                }
            }
            else {
                if(AdsTurnButton.gameObject.activeSelf == true) {
                    AdsTurnButton.gameObject.SetActive(false);
                }
                if(isRewardAvailableNow == false) {
                    if(DailyRewards.instance.Warning.gameObject.activeSelf == true) {
                        DailyRewards.instance.Warning.gameObject.SetActive(false);
                    }
                }
            }
        }
        else if(PlayerPrefs.GetInt("AdsDailyReward") == 1 && isRewardAvailableNow == false) {
            if(FreeTurnButton.gameObject.activeSelf) {
                FreeTurnButton.gameObject.SetActive(false);
            }
            txtTimeDue.gameObject.SetActive(true);
        }
        else if(FreeTurnButton.gameObject.activeSelf == true) {
            FreeTurnButton.gameObject.SetActive(false);
        }
        
        // A counter of 2 ends the day's spins: the wheel is swapped for TomorrowCome and
        // ContinueButton, and the rest of the method is skipped.
        if(PlayerPrefs.GetInt("AdsDailyReward") == 2) {
            if(Middle.gameObject.activeSelf) {
                Middle.gameObject.SetActive(false);
            }
            if(TomorrowCome.gameObject.activeSelf == false) {
                TomorrowCome.gameObject.SetActive(true);
            }
            if(ContinueButton.gameObject.activeSelf == false) {
                ContinueButton.gameObject.SetActive(true);
            }
            return;
        }
        else {
            if(Middle.gameObject.activeSelf == false) {
                Middle.gameObject.SetActive(true);
            }
            if(TomorrowCome.gameObject.activeSelf) {
                TomorrowCome.gameObject.SetActive(false);
            }
            if(ContinueButton.gameObject.activeSelf) {
                ContinueButton.gameObject.SetActive(false);
            }
        }
        
    }

    void Start() {
        if(instance == null) {
            instance = this;
        }
    }

    void Update() {
        // Once the return button has appeared, the loading indicator shown during the video is
        // dropped.
        if(ReturnAdsButton.gameObject.activeSelf && Loading.gameObject.activeSelf) {
            Loading.gameObject.SetActive(false);
        }
        
        if(PlayerPrefs.GetInt("AdsDailyReward") == 1 && isRewardAvailableNow == false && FreeTurnButton.gameObject.activeSelf) {
            FreeTurnButton.gameObject.SetActive(false);
        }
        
        #region Text Declare
        // While the countdown shows, the ad button follows video readiness each frame and the
        // countdown text is refreshed.
        if(txtTimeDue.IsActive()) {
            if(FreeTurnButton.gameObject.activeSelf) {
                FreeTurnButton.gameObject.SetActive(false);
            }
            if(PlayerPrefs.GetInt("AdsDailyReward") < 2 && AMRSDK.isRewardedVideoReady()) {
                if(AdsTurnButton.gameObject.activeSelf == false && ClaimButton.gameObject.activeSelf == false) {
                    AdsTurnButton.gameObject.SetActive(true);
                    if(DailyRewards.instance.Warning.gameObject.activeSelf == false) {
                        DailyRewards.instance.Warning.gameObject.SetActive(true);
                    }
                    if(ReturnAdsButton.gameObject.activeSelf) {
                        ReturnAdsButton.gameObject.SetActive(false);
                    }
                    if(Loading.gameObject.activeSelf) {
                        Loading.gameObject.SetActive(false);
                    }
                }
            }
            else {
                if(AdsTurnButton.gameObject.activeSelf == true) {
                    AdsTurnButton.gameObject.SetActive(false);
                }
                if(isRewardAvailableNow == false) {
                    if(DailyRewards.instance.Warning.gameObject.activeSelf == true) {
                        DailyRewards.instance.Warning.gameObject.SetActive(false);
                    }
                }
            }
            // Remaining time is lastRewardTime minus timer, plus (24 - hour) hours and (59 -
            // minute) minutes. For example, a last reward at 22:30 with timer at 23:00 the same
            // day gives -0:30 + 2:29 = 1:59.
            TimeSpan rewardTime = (DailyRewards.instance.lastRewardTime - DailyRewards.instance.timer).Add(new TimeSpan(0,24 - DailyRewards.instance.lastRewardTime.Hour,59 - DailyRewards.instance.lastRewardTime.Minute,0));
            // When the wait runs out, reward state and buttons are rebuilt. Returning here also
            // skips the wheel animation for this frame.
            if(rewardTime.TotalSeconds <= 0) {
                DailyRewards.instance.CheckRewards();
                UpdateUI();
                return;
            }
            // TotalHours rather than Hours keeps waits of a day or more from wrapping, e.g.
            // 25:05:00 instead of 01:05:00.
            string timeLeft = String.Format("{0:D2}:{1:D2}:{2:D2}", (int)rewardTime.TotalHours, rewardTime.Minutes, rewardTime.Seconds);
            txtTimeDue.text = "Return in " + timeLeft + " to claim your reward";
        }
        #endregion
        
        // Everything below animates a spin and runs only between TurnWheel and the end of that
        // spin.
        if(!_isStarted) {
            return;
        }
        
        // Keeps the panel from being closed mid-spin.
        CloseButton.gameObject.SetActive(false);
        float lerpTime = 4f;
        _currentLerpRotationTime += Time.deltaTime;
        // A spin lasts 4 seconds; when time runs out the resting angle is saved and its award is
        // opened.
        if (_currentLerpRotationTime > lerpTime || Circle.transform.eulerAngles.z == _finalAngle)
        {
            _currentLerpRotationTime = lerpTime;
            _isStarted = false;
            // C# % keeps the dividend's sign, e.g. -1920 % 360 = -120, a value GiveAwardByAngle
            // expects.
            _startAngle = _finalAngle % 360;
            GiveAwardByAngle();
            return;
        }
        t = _currentLerpRotationTime / lerpTime;
        // Smootherstep 6t^5 - 15t^4 + 10t^3 starts and ends with zero speed, e.g. t = 0.5 stays
        // 0.5 and t = 0.25 becomes about 0.10.
        t = t * t * t * (t * (6f * t - 15f) + 10f);
        angle = Mathf.Lerp(_startAngle, _finalAngle, t);
        Circle.transform.eulerAngles = new Vector3(0, 0, angle);
    }

    /// <summary>
    /// A free spin leaves AdsDailyReward unchanged, and the free button is hidden so it cannot be
    /// pressed again.
    /// </summary>
    public void TurnWheelForFree() {
        TurnWheel(true);
        FreeTurnButton.gameObject.SetActive(false);
        OneSignal.SendTag("DailyReward", "False");
    }

    /// <summary>
    /// This does not spin the wheel. It plays the video, shows loading, and after 6 seconds shows
    /// ReturnAdsButton, whose ReturnButton handler starts a counted spin.
    /// </summary>
    public void TurnWheelForAds() {
        if(AMRSDK.isRewardedVideoReady()) {
            if(AdsTurnButton.gameObject.activeSelf) {
                AdsTurnButton.gameObject.SetActive(false);
            }
            if(!Loading.gameObject.activeSelf) {
                Loading.gameObject.SetActive(true);
            }
            AMRSDK.showRewardedVideo();
            PlayerPrefs.SetInt("RewardedVideoAwards", 4);
            StartCoroutine(ReplacementTurn());
        }
        else {
            // Without a ready video, only Android gives feedback: a toast worded by network
            // reachability.
            if(Application.platform == RuntimePlatform.Android) {
                if(Application.internetReachability == NetworkReachability.NotReachable) {
                    GameObject.Find("ToastMessage").GetComponent<ToastMessage>().showToastOnUiThread("There is no internet connection.");
                }
                else {
                    GameObject.Find("ToastMessage").GetComponent<ToastMessage>().showToastOnUiThread("Video is not ready.");
                }
            }
        }
    }

    public void TurnWheel(bool isFree) {
        if(ReturnAdsButton.activeSelf) {
            ReturnAdsButton.SetActive(false);
        }
        _currentLerpRotationTime = 0f;
        // Five full turns plus the chosen stop give a negative target, so every spin turns the
        // same way.
        _sectorsAngles = new float[] { 60, 120, 180, 240, 300, 360 };
        int fullCircles = 5;
        float randomFinalAngle = _sectorsAngles[Random.Range(0, _sectorsAngles.Length)];
        _finalAngle = -(fullCircles * 360 + randomFinalAngle);
        _isStarted = true;
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.DailyRewardSpin);
        TurnType = isFree;
        // Non-free spins count toward the daily limit as soon as they start, before the award is
        // claimed.
        if(!isFree) {
            PlayerPrefs.SetInt("AdsDailyReward", PlayerPrefs.GetInt("AdsDailyReward") + 1);
        }
    }

    public IEnumerator ReplacementTurn() {
        // A fixed delay after showing the video, not tied to when the video ends.
        yield return new WaitForSeconds(6f);
        if(!ReturnAdsButton.activeSelf) {
            ReturnAdsButton.SetActive(true);
        }
    }

    /// <summary>
    /// Handler for ReturnAdsButton; each press starts a spin counted as an ad spin.
    /// </summary>
    public void ReturnButton() {
        TurnWheel(false);
    }

    /// <summary>
    /// Stops from TurnWheel rest at 0 for 360 (-2160 % 360), -60 for 60, -120 for 120, and so on.
    /// That gives award 0 for 360, 5 for 60, 4 for 120, 3 for 180, 2 for 240 and 1 for 300.
    /// </summary>
    private void GiveAwardByAngle() {
        switch ((int) _startAngle) {
            case 0:
            case -330:
                AwardOpen(0);
                break;
            case -300:
            case -270:
                AwardOpen(1);
                break;
            case -240:
            case -210:
                AwardOpen(2);
                break;
            case -180:
            case -150:
                AwardOpen(3);
                break;
            case -120:
            case -90:
                AwardOpen(4);
                break;
            case -60:
            case -30:
                AwardOpen(5);
                break;
        }
    }

    /// <summary>
    /// Shows the amount for the index, plays the coin sound and shows the claim button. The close
    /// button stays hidden until the claim.
    /// </summary>
    private void AwardOpen(int award) {
        AwardNumber = award;
        switch(award) {
            case 0:
                AwardText.text = "x4";
                break;
            case 1:
                AwardText.text = "x1";
                break;
            case 2:
                AwardText.text = "x1";
                break;
            case 3:
                AwardText.text = "x6";
                break;
            case 4:
                AwardText.text = "x1";
                break;
            case 5:
                AwardText.text = "x1";
                break;
        }
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.coins);
        ClaimButton.gameObject.SetActive(true);
        CloseButton.gameObject.SetActive(false);
    }

    /// <summary>
    /// Awards 0 and 3 give 4 and 6 stars and log them to analytics; 1 and 5 give a fireball, and 2
    /// and 4 give a colorball.
    /// </summary>
    public void ClaimAward() {
        switch(AwardNumber) {
            case 0:
                StartCoroutine(InOutManager.instance.DailyReward("Star", 4));
                FireEvents.Instance.AnalyticsEarnGems("Source_RewardedVideoLuckyWheel", PlayerPrefs.GetInt("OpenLevel"), 4);
                break;
            case 1:
                StartCoroutine(InOutManager.instance.DailyReward("Fireball", 1));
                break;
            case 2:
                StartCoroutine(InOutManager.instance.DailyReward("Colorball", 1));
                break;
            case 3:
                StartCoroutine(InOutManager.instance.DailyReward("Star", 6));
                FireEvents.Instance.AnalyticsEarnGems("Source_RewardedVideoLuckyWheel", PlayerPrefs.GetInt("OpenLevel"), 6);
                break;
            case 4:
                StartCoroutine(InOutManager.instance.DailyReward("Colorball", 1));
                break;
            case 5:
                StartCoroutine(InOutManager.instance.DailyReward("Fireball", 1));
                break;
        }
        // The day's first claim closes the free-spin phase and counts as one ad spin, leaving one
        // ad spin for that day.
        if(PlayerPrefs.GetInt("FirstDailyReward") != 2) {
            PlayerPrefs.SetInt("AdsDailyReward", 1);
            PlayerPrefs.SetInt("FirstDailyReward", 2);
        }
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        DailyRewards.instance.ClaimPrize(AwardNumber);
        ClaimButton.gameObject.SetActive(false);
        // Applies the same layout rule as the end of UpdateUI, using the counters just updated.
        if(PlayerPrefs.GetInt("AdsDailyReward") == 2) {
            if(Middle.gameObject.activeSelf) {
                Middle.gameObject.SetActive(false);
            }
            if(TomorrowCome.gameObject.activeSelf == false) {
                TomorrowCome.gameObject.SetActive(true);
            }
            if(ContinueButton.gameObject.activeSelf == false) {
                ContinueButton.gameObject.SetActive(true);
            }
        }
        else {
            if(Middle.gameObject.activeSelf == false) {
                Middle.gameObject.SetActive(true);
            }
            if(TomorrowCome.gameObject.activeSelf) {
                TomorrowCome.gameObject.SetActive(false);
            }
            if(ContinueButton.gameObject.activeSelf) {
                ContinueButton.gameObject.SetActive(false);
            }
        }
        // Re-enables closing, which was turned off during the spin and while the award waited.
        CloseButton.gameObject.SetActive(true);
        UpdateUI();
    }

    /// <summary>
    /// Hides the four effect objects so they are not left visible when the panel opens again.
    /// </summary>
    void OnDisable() {
        StarObj.gameObject.SetActive(false);
        ColorObj.gameObject.SetActive(false);
        FireObj.gameObject.SetActive(false);
        MaskObj.gameObject.SetActive(false);
    }
}
