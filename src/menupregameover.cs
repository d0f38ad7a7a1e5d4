/*
 * Runs the continue-or-quit panel shown before game over. Start runs once and picks the
 * reward-mode or normal layout. OnEnable runs on every opening and requests a rewarded video. It
 * also picks the free play-on or Buy5Balls button and shows the lives or unlimited-lives panel. It
 * shows the Reward button only when a video is ready and toggles the crown quit warning.
 * WatchRewarded and the RewardedVideoAwards pref record that a video was started, and FreePlayOn
 * spends the one free continue.
 */
using UnityEngine;
using UnityEngine.UI;

public class menupregameover : MonoBehaviour {
    public Text UnlimitedTimer;
    public static bool WatchRewarded;

    public GameObject rewardgameObj;
    public GameObject gameObj1;
    public GameObject gameObj2;

    public GameObject CrownQuit;

    void Start()
    {
        // A RewadLevels value of 5 marks reward-game mode, which swaps the two normal objects for
        // the reward one.
        if (PlayerPrefs.GetInt("RewadLevels") == 5)
        {
            rewardgameObj.gameObject.SetActive(true);
            gameObj1.gameObject.SetActive(false);
            gameObj2.gameObject.SetActive(false);


        }
        else
        {
            gameObj1.gameObject.SetActive(true);
            gameObj2.gameObject.SetActive(true);
            rewardgameObj.gameObject.SetActive(false);
        }
    }

    private void OnEnable()
    {

        // Cleared on every opening; ShowRewarded sets it once a video is started.
        WatchRewarded = false;
        // Requesting here gives the ad time to load before the ready checks below and in
        // ShowRewarded.
        AMR.AMRSDK.loadRewardedVideo();
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.Whoosh);

        // PlayOnFirst is 0 until FreePlayOn first runs, so the free continue is offered once and
        // Buy5Balls replaces it afterwards.
        if (PlayerPrefs.GetInt("PlayOnFirst") == 0)
        {
            if (GameObject.Find("Canvas").transform.Find("MenuPreGameOver").transform.Find("Image").transform.Find("Buy5Balls").gameObject.activeSelf == true)
                GameObject.Find("Canvas").transform.Find("MenuPreGameOver").transform.Find("Image").transform.Find("Buy5Balls").gameObject.SetActive(false);

            if (GameObject.Find("Canvas").transform.Find("MenuPreGameOver").transform.Find("Image").transform.Find("FreePlayOn").gameObject.activeSelf == false)
                GameObject.Find("Canvas").transform.Find("MenuPreGameOver").transform.Find("Image").transform.Find("FreePlayOn").gameObject.SetActive(true);

        }
        else
        {
            if (GameObject.Find("Canvas").transform.Find("MenuPreGameOver").transform.Find("Image").transform.Find("FreePlayOn").gameObject.activeSelf == true)
                GameObject.Find("Canvas").transform.Find("MenuPreGameOver").transform.Find("Image").transform.Find("FreePlayOn").gameObject.SetActive(false);

            if (GameObject.Find("Canvas").transform.Find("MenuPreGameOver").transform.Find("Image").transform.Find("Buy5Balls").gameObject.activeSelf == false)
                GameObject.Find("Canvas").transform.Find("MenuPreGameOver").transform.Find("Image").transform.Find("Buy5Balls").gameObject.SetActive(true);
        }

        switch (InitScriptName.InitScript.Instance.LifesUnlimited)
        {
            case 0:
                GameObject.Find("Canvas").transform.Find("MenuPreGameOver").transform.Find("Lifes").gameObject.SetActive(true);
                GameObject.Find("Canvas").transform.Find("MenuPreGameOver").transform.Find("LifesUnlimited").gameObject.SetActive(false);
                break;
            case 1:
                GameObject.Find("Canvas").transform.Find("MenuPreGameOver").transform.Find("Lifes").gameObject.SetActive(false);
                GameObject.Find("Canvas").transform.Find("MenuPreGameOver").transform.Find("LifesUnlimited").gameObject.SetActive(true);
                break;
        }

        // Both branches apply the same crown rule. CrownQuit is shown when OpenLevel is beyond the
        // last opened level and the player holds 2 or more crowns. It is hidden for 0 or 1 crowns
        // and left unchanged when OpenLevel is not beyond.
        if (AMR.AMRSDK.isRewardedVideoReady())
        {
            GameObject.Find("Canvas").transform.Find("MenuPreGameOver").transform.Find("Image").transform.Find("Reward").gameObject.SetActive(true);
            if (PlayerPrefs.GetInt("OpenLevel") > PlayerPrefs.GetInt("lastOpenedLevel"))
            {

                if (PlayerPrefs.GetInt("crownNumber") > 1)
                {
                    CrownQuit.gameObject.SetActive(true);
                }
                else
                {
                    CrownQuit.gameObject.SetActive(false);
                }

            }
        }
        else
        {
            GameObject.Find("Canvas").transform.Find("MenuPreGameOver").transform.Find("Image").transform.Find("Reward").gameObject.SetActive(false);
            if (PlayerPrefs.GetInt("OpenLevel") > PlayerPrefs.GetInt("lastOpenedLevel"))
            {

                if (PlayerPrefs.GetInt("crownNumber") > 1)
                {
                    CrownQuit.gameObject.SetActive(true);
                }
                else
                {
                    CrownQuit.gameObject.SetActive(false);
                }

            }

        }
    }


    /// <summary>
    /// Swaps this panel for the LiveReward panel after a click sound.
    /// </summary>
    public void Popup()
	{
		SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
		GameObject.Find("Canvas").transform.Find("MenuPreGameOver").gameObject.SetActive(false);
		GameObject.Find("Canvas").transform.Find("LiveReward").gameObject.SetActive(true);
	}

    public void ShowRewarded()
    {
        // If no video is ready nothing happens. Otherwise the Reward button is hidden first, then
        // the video is shown and 5 is stored in RewardedVideoAwards.
        if (AMR.AMRSDK.isRewardedVideoReady())
        {
          
            GameObject.Find("Canvas").transform.Find("MenuPreGameOver").transform.Find("Image").transform.Find("Reward").gameObject.SetActive(false);
            WatchRewarded = true;
                   
                    AMR.AMRSDK.showRewardedVideo();
                    PlayerPrefs.SetInt("RewardedVideoAwards", 5);
            
            
        }
    }

    void Update()
    {
        if (InitScriptName.InitScript.Instance.LifesUnlimited == 1)
        {
            UnlimitedTimer.text = GameObject.Find("Canvas").transform.Find("LifesUnlimited").transform.Find("Image").transform.Find("LifesTimerUnlimited").GetComponent<Text>().text;
        }
    }
	public void FreePlayOn()
	{
		SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        // The "+5" booster coroutine starts only when the LifeStarAnim object is inactive; the
        // animation call below runs either way.
        if (GameObject.Find("Canvas").transform.Find("LifeStarAnim").gameObject.activeSelf == false)
        {
            StartCoroutine(InOutManager.instance.boosterBuy("+5"));
        }
        GetComponent<AnimationManager>().LifeStarAnim();
        // Marks the free continue as used so the next opening shows Buy5Balls.
        if (PlayerPrefs.GetInt("PlayOnFirst") == 0)
        {
            PlayerPrefs.SetInt("PlayOnFirst", 1);
        }
    }
}
