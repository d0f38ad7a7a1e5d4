/*
 * Drives the level complete menu. Each time the menu is enabled, it hides both cross objects,
 * hides the offline leaderboard when Facebook reports a login, and shows either the normal or the
 * unlimited lives display based on InitScript.LifesUnlimited. While lives are unlimited, Update
 * mirrors the shared unlimited lives timer text into UnlimitedTimer. The rewarded video button
 * follows the remove ads flag, and RewardedShow grants its reward.
 */
using Facebook.Unity;
using InitScriptName;
using UnityEngine;
using UnityEngine.UI;

public class menucomptuto : MonoBehaviour
{
    public Text UnlimitedTimer;

    public GameObject rewardedVideo;

    public GameObject androidCross;

    public GameObject iosCross;

    private void Start()
    {
    }

    private void OnEnable()
    {
        CloseCross();
        if (FB.IsLoggedIn)
        {
            GameObject.Find("Canvas").transform.Find("MenuComplete").transform.Find("Leadboardoffline")
                .gameObject.SetActive(false);
        }

        // Only 0 and 1 are handled; any other value leaves both displays as they were.
        switch (InitScript.Instance.LifesUnlimited)
        {
            case 0:
                GameObject.Find("Canvas").transform.Find("MenuComplete").transform.Find("Lifes").gameObject
                    .SetActive(true);
                GameObject.Find("Canvas").transform.Find("MenuComplete").transform.Find("LifesUnlimited")
                    .gameObject.SetActive(false);
                break;
            case 1:
                GameObject.Find("Canvas").transform.Find("MenuComplete").transform.Find("Lifes").gameObject
                    .SetActive(false);
                GameObject.Find("Canvas").transform.Find("MenuComplete").transform.Find("LifesUnlimited")
                    .gameObject.SetActive(true);
                break;
        }

        if (!AdmostStart.Instance.amazon)
        {
            if (!androidCross.activeSelf)
            {
                androidCross.SetActive(false);
            }
        }
        else if (!iosCross.activeSelf)
        {
            iosCross.SetActive(false);
        }
    }

    private void Update()
    {
        if (InitScript.Instance.LifesUnlimited == 1)
        {
            // Copied every frame from the Canvas-level timer text, so this label is never more
            // than one frame behind it.
            UnlimitedTimer.text = GameObject.Find("Canvas").transform.Find("LifesUnlimited").transform.Find("Image")
                .transform.Find("LifesTimerUnlimited").GetComponent<Text>().text;
        }
    }

    public void RewardedObjectControl()
    {
        if (!AdUtils.getIsRemoveAd())
        {
            rewardedVideo.SetActive(true);
        }
        else if (rewardedVideo.activeSelf)
        {
            rewardedVideo.SetActive(false);
        }
    }

    /// <summary>
    /// When ads are not removed, it adds 3 gems, loads the next rewarded ad, plays the animation,
    /// stores 6 under RewardedVideoAwards and starts the ChestGift DoubleClaim coroutine. In every
    /// case, rewardedVideo ends up hidden.
    /// </summary>
    public void RewardedShow()
    {
        if (!AdUtils.getIsRemoveAd())
        {
            InitScript.Instance.AddGems(3);
            AdUtils.loadRewardVideoAd();
            rewardedVideo.SetActive(false);
            InOutManager.instance.startAnimation(3, 0, 0, 0);
            PlayerPrefs.SetInt("RewardedVideoAwards", 6);
            StartCoroutine(GameObject.Find("Canvas").transform.Find("Claimscreen").GetComponent<ChestGift>()
                .DoubleClaim());
        }

        if (rewardedVideo.activeSelf)
        {
            rewardedVideo.SetActive(false);
        }
    }

    private void CloseCross()
    {
        if (androidCross.gameObject.activeSelf)
        {
            androidCross.gameObject.SetActive(false);
        }

        if (iosCross.gameObject.activeSelf)
        {
            iosCross.gameObject.SetActive(false);
        }
    }
}
