/*
 * Drives the gems shop panel. Each time it is enabled, it shows one shop and one banner chosen by
 * the saved "buyer" tier, swaps the lives widgets between their normal and unlimited forms, and
 * shows the rewarded-ad button unless ads were removed. OnDisable undoes the shop, banner and
 * outer lives changes, so the next enable starts clean. Every frame, Update copies the scene's
 * lives timer text into the shop and forces the banner row.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ShopConditions : MonoBehaviour
{
    /// <summary>
    /// It is set only when empty, so the first copy keeps it. Unity's null check also reports a
    /// destroyed object as null, which lets a later copy take over.
    /// </summary>
    public static ShopConditions Instance;
    public GameObject[] Shops;
    public GameObject[] Banners;

    public bool oneTimePlay;

    public GameObject LifesUnlimited;
    public GameObject LifesGemsShop;
    public GameObject LifesGemsShopUnlimited;
    public GameObject LifesTimer;
    public Text LifesGemsShopText;
    public Text LifesGemsShopUnlimitedText;

    public GameObject RestoreButton;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        // The restore button starts hidden every time this component awakes, and nothing here
        // shows it again.
        RestoreButton.gameObject.SetActive(false);
    }

    // Start is called before the first frame update
    void Start()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    void OnEnable()
    {
        Debug.Log(new System.Diagnostics.StackTrace().ToString());
        AMR.AMRSDK.loadRewardedVideo();
        if (Instance == null)
        {
            Instance = this;
        }
        // Tiers 0 and 1 each pick their own shop and banner, while tiers 2, 3 and 4 all share
        // index 2. Any other value shows no shop, and a missing key reads as 0.
        switch (PlayerPrefs.GetInt("buyer"))
        {
            case 0:
                Shops[0].gameObject.SetActive(true);
                Banners[0].gameObject.SetActive(true);
                break;
            case 1:
                Shops[1].gameObject.SetActive(true);
                Banners[1].gameObject.SetActive(true);
                break;
            case 2:
                Shops[2].gameObject.SetActive(true);
                Banners[2].gameObject.SetActive(true);
                break;
            case 3:
                Shops[2].gameObject.SetActive(true);
                Banners[2].gameObject.SetActive(true);
                break;
            case 4:
                Shops[2].gameObject.SetActive(true);
                Banners[2].gameObject.SetActive(true);
                break;
        }
        oneTimePlay = true;
        // In the game scene only the two shop lives panels are swapped. In other scenes the outer
        // LifesTimer or LifesUnlimited widget is also hidden, and OnDisable shows it again. A
        // LifesUnlimited value other than 0 or 1 leaves all of them unchanged.
        if (SceneManager.GetActiveScene().name == "game")
        {
            if (InitScriptName.InitScript.Instance.LifesUnlimited == 0)
            {
                LifesGemsShop.gameObject.SetActive(true);
                LifesGemsShopUnlimited.gameObject.SetActive(false);
            }
            else if (InitScriptName.InitScript.Instance.LifesUnlimited == 1)
            {
                LifesGemsShop.gameObject.SetActive(false);
                LifesGemsShopUnlimited.gameObject.SetActive(true);
            }
        }
        else
        {
            if (InitScriptName.InitScript.Instance.LifesUnlimited == 0)
            {
                LifesGemsShop.gameObject.SetActive(true);
                LifesGemsShopUnlimited.gameObject.SetActive(false);
                LifesTimer.gameObject.SetActive(false);
            }
            else if (InitScriptName.InitScript.Instance.LifesUnlimited == 1)
            {
                LifesUnlimited.gameObject.SetActive(false);
                LifesGemsShop.gameObject.SetActive(false);
                LifesGemsShopUnlimited.gameObject.SetActive(true);
            }
        }
        // RewardedAds is looked up by path from "Canvas" on every enable, so that hierarchy must
        // exist when the shop opens.
        if (!AdUtils.getIsRemoveAd())
        {
            GameObject.Find("Canvas").transform.Find("GemsShop").transform.Find("Image").transform.Find("RewardedAds").gameObject.SetActive(true);
        }
        else
        {
            GameObject.Find("Canvas").transform.Find("GemsShop").transform.Find("Image").transform.Find("RewardedAds").gameObject.SetActive(false);
        }
    }

    private void OnDisable()
    {
        if (SceneManager.GetActiveScene().name != "game")
        {
            switch (InitScriptName.InitScript.Instance.LifesUnlimited)
            {
                case 0:
                    LifesTimer.gameObject.SetActive(true);
                    break;
                case 1:
                    LifesUnlimited.gameObject.SetActive(true);
                    break;
            }
        }
        // Every shop and banner is hidden, not just the one OnEnable chose, so a tier change
        // between openings cannot leave two of them visible.
        foreach (var shop in Shops)
        {
            shop.SetActive(false);
        }
        foreach (var banner in Banners)
        {
            banner.SetActive(false);
        }
    }

    /// <summary>
    /// Shows a rewarded video and hides its button until the shop reopens; the gem comes when the
    /// video is watched to the end (AdmostStart, award 2). Nothing is shown once ads are removed.
    /// </summary>
    public void ShowRewarded()
    {
        // The ad tag is written even when ads are removed and no video is shown.
        AdUtils.ads = AdsAbc.AddStarShop;
        Debug.Log("Show Rewarded " + gameObject.name);
        if (!AdUtils.getIsRemoveAd())
        {
            GameObject.Find("Canvas").transform.Find("GemsShop").transform.Find("Image").transform.Find("RewardedAds").gameObject.SetActive(false);
            PlayerPrefs.SetInt("RewardedVideoAwards", 2);
            AMR.AMRSDK.showRewardedVideo();
        }
    }

    private void Update()
    {
        // With LifesUnlimited 0, the timer text is copied and the method returns before the banner
        // lines. With 1, it copies the unlimited timer text and falls through. Any other value
        // returns at once.
        if (SceneManager.GetActiveScene().name == "game")
        {
            if (InitScriptName.InitScript.Instance.LifesUnlimited == 0)
            {
                LifesGemsShopText.text = GameObject.Find("LifesTimer").GetComponent<Text>().text;
                return;
            }
            else if (InitScriptName.InitScript.Instance.LifesUnlimited == 1)
            {
                LifesGemsShopUnlimitedText.text =
                    GameObject.Find("Canvas").transform.Find("LifesUnlimited").transform.Find("Image").transform.Find("LifesTimerUnlimited")
                    .GetComponent<Text>().text;
            }
            else
            {
                return;
            }
        }
        // This point is reached outside the game scene or with unlimited lives. Each frame it
        // turns Banner2 on and Banner3 to Banner5 off, overriding any other visibility set on
        // them.
        GameObject.Find("Canvas").transform.Find("GemsShop/Image/Banners/Banner2").gameObject.SetActive(true);
        GameObject.Find("Canvas").transform.Find("GemsShop/Image/Banners/Banner3").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.Find("GemsShop/Image/Banners/Banner4").gameObject.SetActive(false);
        GameObject.Find("Canvas").transform.Find("GemsShop/Image/Banners/Banner5").gameObject.SetActive(false);
    }
}
