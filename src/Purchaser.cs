/*
 * Runs the game's in-app purchase flow: it registers the pack catalog with Unity IAP, hands
 * purchase requests to PayUtils, validates store receipts and grants each pack's rewards. The
 * static kProductIDConsumable is the shared state that ties the flow together. BuyConsumable,
 * BuyNonConsumable and restorePurchaser write a pack ID into it, ProcessPurchase grants only when
 * the delivered product matches it, and PurchaseSuccededInit switches on it to decide gems,
 * boosts, unlimited lives, remove_ads, the stored "buyer" tier, UI panels and revenue events.
 * Store readiness lives in two static handles that OnInitialized fills after InitializePurchasing;
 * restore and the final purchase tracking need them set.
 */
using Facebook.Unity;
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Purchasing.Security;
using UnityEngine.Analytics;
using InitScriptName;
using com.adjust.sdk;
using AMR;

/// <summary>
/// Acts as the IStoreListener handed to UnityPurchasing.Initialize, so Unity IAP calls
/// OnInitialized, OnInitializeFailed, ProcessPurchase and OnPurchaseFailed on this instance.
/// </summary>
public class Purchaser : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Assigned only by the first Purchaser whose Start runs while it is null; later instances
    /// leave it pointing at that first one.
    /// </summary>
    public static Purchaser THIS;
    /// <summary>
    /// Static, so it outlives scene changes and is shared by every Purchaser. It is set in
    /// OnInitialized and read for product data at the end of PurchaseSuccededInit.
    /// </summary>
    public static IStoreController m_StoreController;          // The Unity Purchasing system.
    private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    /// <summary>
    /// Built in Start from the two tangle data sets and the application identifier, and used by
    /// ProcessPurchase to check receipts; it is null until Start has run.
    /// </summary>
    private CrossPlatformValidator validator;

    /// <summary>
    /// Holds the ID of the pack currently being bought or restored, and starts as "consumable" on
    /// each app launch. BuyConsumable, BuyNonConsumable and restorePurchaser overwrite it.
    /// ProcessPurchase compares delivered products against it, and PurchaseSuccededInit both
    /// switches on it and looks it up in the store's product list.
    /// </summary>
    public static string kProductIDConsumable = "consumable";
    /// <summary>
    /// Registered as a non-consumable in InitializePurchasing, and accepted as a second matching ID
    /// in ProcessPurchase.
    /// </summary>
    public static string kProductIDNonConsumable = "nonconsumable";

    private static string kProductNameAppleSubscription = "com.unity3d.subscription.new";
    private static string kProductNameGooglePlaySubscription = "com.obbenia.farm_bubbles_bubble_shooter";

    /// <summary>
    /// Copy of the stored "buyer" tier, taken in PurchaseSuccededInit before any case writes a new
    /// tier. Each case compares against this copy, not against the value it has just written.
    /// </summary>
    private int buyerCondition;

    void Start()
    {
        if (THIS == null) THIS = this;

        // The validator is created before initialization starts, because ProcessPurchase can only
        // be called back after initialization and it reads this field.
        validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.identifier);
        InitializePurchasing();

        return;
    }

    public void InitializePurchasing()
    {
        // Returns early once both static handles are set, so a second call, for example from
        // another Purchaser's Start, does not start a second initialization.
        if (IsInitialized())
        {
            return;
        }
        // Initialization is asynchronous. The outcome arrives later in OnInitialized or
        // OnInitializeFailed, and IsInitialized stays false until OnInitialized runs.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        // Every ID the grant switch handles must be added here. An ID missing from the builder is
        // not in m_StoreController.products, so the tracking lookup at the end of
        // PurchaseSuccededInit would find no product for it.
        builder.AddProduct("101_small", ProductType.Consumable);
        builder.AddProduct("102_medium", ProductType.Consumable);
        builder.AddProduct("103_large", ProductType.Consumable);
        builder.AddProduct("104_xl", ProductType.Consumable);
        builder.AddProduct("105_xxl", ProductType.Consumable);
        builder.AddProduct("106_extra", ProductType.Consumable);
        builder.AddProduct("107_super", ProductType.Consumable);
        builder.AddProduct("201_welcome", ProductType.Consumable);
        builder.AddProduct("202_harvest", ProductType.Consumable);
        builder.AddProduct("203_farmer", ProductType.Consumable);
        builder.AddProduct("204_barn", ProductType.Consumable);
        builder.AddProduct("205_all", ProductType.Consumable);
        builder.AddProduct("301_starter", ProductType.Consumable);
        builder.AddProduct("302_special", ProductType.Consumable);
        builder.AddProduct("303_best", ProductType.Consumable);
        builder.AddProduct("304_exclusive", ProductType.Consumable);
        // Two remove-ads IDs are registered, the plain one as consumable and the "All" one as
        // non-consumable; the grant switch has a case only for "501_removeads".
        builder.AddProduct("501_removeads", ProductType.Consumable);
        builder.AddProduct("501_removeadsAll", ProductType.NonConsumable);
        builder.AddProduct("fb_pack1", ProductType.Consumable);
        builder.AddProduct("fb_pack2", ProductType.Consumable);
        builder.AddProduct("fb_pack3", ProductType.Consumable);
        builder.AddProduct("fb_pack4", ProductType.Consumable);
        builder.AddProduct("fb_pack5", ProductType.Consumable);
        builder.AddProduct("fb_pack6", ProductType.Consumable);
        builder.AddProduct("fb_pack_smallcamp", ProductType.Consumable);
        builder.AddProduct("fb_pack_supercamp", ProductType.Consumable);

        // Registers the ID held in kProductIDNonConsumable, which starts as "nonconsumable", so
        // ProcessPurchase's second ID check refers to a product the store knows.
        builder.AddProduct(kProductIDNonConsumable, ProductType.NonConsumable);

        UnityPurchasing.Initialize(this, builder);
    }
    private bool IsInitialized()
    {
        // True only after OnInitialized has stored both handles; OnInitializeFailed leaves both of
        // them null.
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }
    public void BuyConsumable(string pack_name)
    {
        // The pack ID is stored in the shared static before the request is sent, so the later
        // ProcessPurchase match and the grant both refer to this pack. A second call made before
        // the first purchase is delivered overwrites it.
        kProductIDConsumable = pack_name;
        BuyProductID(kProductIDConsumable);
    }
    public void BuyNonConsumable(string pack_name)
    {
        // Writes the pack ID into kProductIDConsumable, the same field BuyConsumable uses, so the
        // grant path handles both entry points alike.
        kProductIDConsumable = pack_name;
        // Both branches send the request the same way. They differ only in the code passed to the
        // PurchaseStatus panel: 1 when Unity reports NotReachable, 0 for any other reachability.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            BuyProductID(kProductIDConsumable);
            // GameObject.Find only returns active objects, so "Canvas" must be active, while
            // transform.Find also reaches an inactive "PurchaseStatus" child. The panel is
            // switched on here, before OpenPurchaseStatus is called on its component.
            if (!GameObject.Find("Canvas").transform.Find("PurchaseStatus").gameObject.activeSelf)
                GameObject.Find("Canvas").transform.Find("PurchaseStatus").gameObject.SetActive(true);

            GameObject.Find("Canvas").transform.Find("PurchaseStatus").GetComponent<PurchaseStatus>().OpenPurchaseStatus(1);
        }
        else
        {
            // The request goes out before the status panel opens, the same order as the branch
            // above.
            BuyProductID(kProductIDConsumable);

            if (!GameObject.Find("Canvas").transform.Find("PurchaseStatus").gameObject.activeSelf)
                GameObject.Find("Canvas").transform.Find("PurchaseStatus").gameObject.SetActive(true);

            GameObject.Find("Canvas").transform.Find("PurchaseStatus").GetComponent<PurchaseStatus>().OpenPurchaseStatus(0);
        }
    }
    public void BuySubscription()
    {
    }

    void BuyProductID(string productId)
    {
        // Logs the ID and passes it to PayUtils.doPayment. It does not call InitiatePurchase on
        // m_StoreController, so it makes no IsInitialized check.
        Debug.Log(name + " BuyProductID " + productId);
        PayUtils.doPayment(productId);
    }
    public void RestorePurchases()
    {
        Debug.Log("Click Restore Purchaser");

        // Restore needs the extension provider that OnInitialized stores, so it stops with a log
        // message while the store is not ready.
        if (!IsInitialized())
        {
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }
        // Only iPhone and macOS players take the Apple restore path; every other platform just
        // logs its name.
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            Debug.Log("RestorePurchases started ...");
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            // The callback receives only a success flag. Restored transactions reach
            // ProcessPurchase one by one, and there each one is granted only if its ID matches
            // kProductIDConsumable.
            apple.RestoreTransactions((result) => {
                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        else {
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        Debug.Log("OnInitialized: PASS");
        // Storing both handles in statics makes IsInitialized true for every Purchaser and keeps
        // the store usable after this object is destroyed.
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Only logs the reason. The handles stay null, so RestorePurchases keeps refusing, and a
        // later InitializePurchasing call starts a new attempt.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // Receipts are checked only on Android, iPhone and macOS. On other platforms, such as the
        // editor, validation is skipped and only the ID match below decides the grant.
        if (Application.platform == RuntimePlatform.Android ||
                        Application.platform == RuntimePlatform.IPhonePlayer ||
                        Application.platform == RuntimePlatform.OSXPlayer)
        {
            try
            {
                // Validate throws IAPSecurityException when the receipt fails the tangle-based
                // check. The loop below only logs the parsed fields and grants nothing.
                IPurchaseReceipt[] result = validator.Validate(args.purchasedProduct.receipt);

                // On Google Play, result has a single product ID.
                // On Apple stores, receipts contain multiple products.
                Debug.Log("Receipt is valid. Contents:");
                foreach (IPurchaseReceipt productReceipt in result)
                {
                    Debug.Log(productReceipt.productID);
                    Debug.Log(productReceipt.purchaseDate);
                    Debug.Log(productReceipt.transactionID);
                    // Each receipt is tested against both store-specific types with "as". A
                    // receipt that matches neither type logs only the three common fields above.
                    GooglePlayReceipt google = productReceipt as GooglePlayReceipt;
                    if (null != google)
                    {
                        Debug.Log(google.purchaseState);
                        Debug.Log(google.purchaseToken);
                    }

                    AppleInAppPurchaseReceipt apple = productReceipt as AppleInAppPurchaseReceipt;
                    if (null != apple)
                    {
                        Debug.Log(apple.originalTransactionIdentifier);
                        Debug.Log(apple.subscriptionExpirationDate);
                        Debug.Log(apple.cancellationDate);
                        Debug.Log(apple.quantity);
                    }
                }
            }
            catch (IAPSecurityException)
            {
                // An invalid receipt returns Complete without calling PurchaseSuccededInit, so the
                // transaction is finished with nothing granted.
                Debug.Log("Invalid receipt, not unlocking content");
                return PurchaseProcessingResult.Complete;
            }
        }

        // Uses ordinal comparison, so the delivered ID must equal the stored pack ID exactly,
        // including case. After a restart the field holds "consumable", so a purchase delivered
        // before any Buy call matches neither check, grants nothing and is still completed below.
        if (String.Equals(args.purchasedProduct.definition.id, kProductIDConsumable, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PurchaseSuccededInit();
        }
        // This check also calls PurchaseSuccededInit, but that method switches on
        // kProductIDConsumable, not on the delivered ID.
        if (String.Equals(args.purchasedProduct.definition.id, kProductIDNonConsumable, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            PurchaseSuccededInit();
        }

        // Complete is returned on every path, so no purchase is ever left pending for redelivery.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
    }
    /// <summary>
    /// Grants the rewards for the pack named by kProductIDConsumable, then syncs the boost counts,
    /// saves the account when the player is logged in, and reports the purchase. It is reached from
    /// ProcessPurchase, successPurchase and restorePurchaser.
    /// </summary>
    public void PurchaseSuccededInit()
    {
        // PlayerPrefs.GetInt returns 0 for a key that was never written, so this first-purchase
        // event fires until some case stores a tier. Packs that store no tier (205_all,
        // 304_exclusive, 106_extra and 501_removeads) leave it at 0, so the event fires again on
        // the next purchase.
        if (PlayerPrefs.GetInt("buyer") == 0)
        {
            // The AdmostStart.Instance.amazon flag picks one of two event tokens. Every Adjust
            // event below repeats the same two-way choice.
            if (!AdmostStart.Instance.amazon)
            {
                Adjust.trackEvent(new AdjustEvent("gwuc5s"));
            }
            else
            {
                Adjust.trackEvent(new AdjustEvent("p56gv2"));
            }
        }
        // Worked example of the tier rule each case applies. With 1 stored, buying 105_xxl passes
        // 1 <= 3, so 3 is written. With 4 stored, buying 103_large fails 4 <= 2, so 4 stays. The
        // stored tier therefore never goes down.
        buyerCondition = PlayerPrefs.GetInt("buyer");

        // PlayOneShot plays the click clip on SoundBase's AudioSource without stopping a sound
        // that is already playing.
        SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
        // Closes the status panel that BuyNonConsumable opened before any reward panel is shown.
        if (GameObject.Find("Canvas").transform.Find("PurchaseStatus").gameObject.activeSelf)
            GameObject.Find("Canvas").transform.Find("PurchaseStatus").gameObject.SetActive(false);

        // An ID that no case matches, such as the initial "consumable", grants nothing, but the
        // boost sync, account save and tracking after the switch still run.
        switch (kProductIDConsumable)
        {
            // Welcome pack: 80 gems, one fire ball and one color ball boost, tier at least 1, and
            // 0.99 USD in revenue events.
            case "201_welcome":
                InitScript.Instance.AddGems(80);


                // A read-modify-write on the stored count. A missing key reads 0, so the first
                // grant stores exactly the increment, for example 0 + 1 = 1, and a stored 3
                // becomes 4.
                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 1);
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 1);

                if (buyerCondition <= 1) PlayerPrefs.SetInt("buyer", 1);

                try
                {
                    // The first and last two arguments equal this pack's gems and its fire ball
                    // and color ball boosts (80, 1, 1). The other bannershow and startAnimation
                    // calls follow the same pattern.
                    InOutManager.instance.bannershow(80, 0, 1, 1);
                }
                catch (Exception)
                {
                    throw;
                }

                if (!AdmostStart.Instance.amazon)
                {
                    AdjustEvent eventRev = new AdjustEvent("co52eq");
                    eventRev.setRevenue(0.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                else
                {
                    AdjustEvent eventRev = new AdjustEvent("hoobu3");
                    eventRev.setRevenue(0.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                FireEvents.Instance.AnalyticsEcommercePurchase("InappPackWelcome", 0.99f);

                break;
            // XXL pack: remove_ads set to 5, 3000 gems, 4 passed to the unlimited-lives calls,
            // tier at least 3, and 39.99 USD.
            case "105_xxl":
                PlayerPrefs.SetInt("remove_ads", 5);
                InitScript.Instance.AddGems(3000);
                // When LifesUnlimited is 0, the pack opens unlimited lives with its amount and
                // switches the shop to the unlimited view. When it is 1, the amount is added and
                // notification 4 is cancelled. Any other value grants no lives.
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(4);
                        OpenLifesUnlimited();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(4);
                        NotificationManager.Cancel(4);
                        break;
                }
                // The panel refresh is skipped in the "mapReward" scene. Elsewhere an open lives
                // shop is closed.
                if (SceneManager.GetActiveScene().name != "mapReward")
                {
                    if (GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.SetActive(false);
                    }
                    // In the "game" scene, an open booster-selection menu is switched off and on
                    // again, so Unity calls its OnDisable and OnEnable once more.
                    if (SceneManager.GetActiveScene().name == "game"
                        && GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(false);
                        GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(true);
                    }
                }
                if (buyerCondition <= 3) PlayerPrefs.SetInt("buyer", 3);

                if (!AdmostStart.Instance.amazon)
                {
                    AdjustEvent eventRev = new AdjustEvent("pflqkd");
                    eventRev.setRevenue(39.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                else
                {
                    AdjustEvent eventRev = new AdjustEvent("pbi9ki");
                    eventRev.setRevenue(39.99, "USD");
                    Adjust.trackEvent(eventRev);
                }

                InOutManager.instance.shopshow(1, 99, "XXL");
                FireEvents.Instance.AnalyticsEcommercePurchase("InappPackXXL", 39.99f);
                break;
            // Large pack: remove_ads set to 5, 500 gems and tier at least 2, with no lives or
            // boosts. It reports 9.99 USD.
            case "103_large":
                PlayerPrefs.SetInt("remove_ads", 5);
                InitScript.Instance.AddGems(500);

                if (buyerCondition <= 2) PlayerPrefs.SetInt("buyer", 2);
                InOutManager.instance.shopshow(1, 0, "Large");
                if (!AdmostStart.Instance.amazon)
                {
                    AdjustEvent eventRev = new AdjustEvent("3y6912");
                    eventRev.setRevenue(9.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                else
                {
                    AdjustEvent eventRev = new AdjustEvent("s3u8cn");
                    eventRev.setRevenue(9.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                FireEvents.Instance.AnalyticsEcommercePurchase("InappPackLarge", 9.99f);

                break;
            // Farmer pack: 3000 gems, two of each boost, 6 passed to the lives calls, tier at
            // least 3, and 29.99 USD.
            case "203_farmer":
                InitScript.Instance.AddGems(3000);


                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 2);
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);

                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(6);
                        OpenLifesUnlimited();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(6);
                        NotificationManager.Cancel(4);
                        break;
                }
                if (SceneManager.GetActiveScene().name != "mapReward")
                {
                    if (GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.SetActive(false);
                    }
                    if (SceneManager.GetActiveScene().name == "game"
                        && GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(false);
                        GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(true);
                    }
                }
                if (buyerCondition <= 3) PlayerPrefs.SetInt("buyer", 3);

                if (!AdmostStart.Instance.amazon)
                {
                    AdjustEvent eventRev = new AdjustEvent("r7spvv");
                    eventRev.setRevenue(29.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                else
                {
                    AdjustEvent eventRev = new AdjustEvent("9hgknf");
                    eventRev.setRevenue(29.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                // The arguments repeat this pack's 3000 gems and its 2 fire ball and 2 color ball
                // boosts.
                InOutManager.instance.bannershow(3000, 101, 2, 2);
                FireEvents.Instance.AnalyticsEcommercePurchase("InappPackFarmer", 29.99f);
                break;
            // Super pack: remove_ads set to 5, 7000 gems, 8 passed to the lives calls, tier at
            // least 4, and 79.99 USD.
            case "107_super":
                PlayerPrefs.SetInt("remove_ads", 5);
                InitScript.Instance.AddGems(7000);
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(8);
                        OpenLifesUnlimited();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(8);
                        NotificationManager.Cancel(4);
                        break;
                }
                if (SceneManager.GetActiveScene().name != "mapReward")
                {
                    if (GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.SetActive(false);
                    }
                    if (SceneManager.GetActiveScene().name == "game"
                        && GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(false);
                        GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(true);
                    }
                }
                if (buyerCondition <= 4) PlayerPrefs.SetInt("buyer", 4);

                if (!AdmostStart.Instance.amazon)
                {
                    AdjustEvent eventRev = new AdjustEvent("ic1r3l");
                    eventRev.setRevenue(79.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                else
                {
                    AdjustEvent eventRev = new AdjustEvent("4y96o2");
                    eventRev.setRevenue(79.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                InOutManager.instance.shopshow(1, 99, "Super");
                FireEvents.Instance.AnalyticsEcommercePurchase("InappPackSuper", 79.99f);

                break;
            // XL pack: remove_ads set to 5, 1200 gems, 2 passed to the lives calls, tier at least
            // 2, and 19.99 USD.
            case "104_xl":
                PlayerPrefs.SetInt("remove_ads", 5);
                InitScript.Instance.AddGems(1200);
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(2);
                        OpenLifesUnlimited();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(2);
                        NotificationManager.Cancel(4);
                        break;
                }
                if (SceneManager.GetActiveScene().name != "mapReward")
                {
                    if (GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.SetActive(false);
                    }
                    if (SceneManager.GetActiveScene().name == "game"
                        && GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(false);
                        GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(true);
                    }
                }
                if (buyerCondition <= 2) PlayerPrefs.SetInt("buyer", 2);

                if (!AdmostStart.Instance.amazon)
                {
                    AdjustEvent eventRev = new AdjustEvent("qtrk5w");
                    eventRev.setRevenue(19.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                else
                {
                    AdjustEvent eventRev = new AdjustEvent("p1dscq");
                    eventRev.setRevenue(19.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                InOutManager.instance.shopshow(1, 99, "XL");
                FireEvents.Instance.AnalyticsEcommercePurchase("InappPackXL", 19.99f);

                break;
            // Medium pack: 200 gems, 2 passed to the lives calls and tier at least 1, with
            // remove_ads left untouched. It reports 4.99 USD.
            case "102_medium":
                InitScript.Instance.AddGems(200);
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(2);
                        OpenLifesUnlimited();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(2);
                        NotificationManager.Cancel(4);
                        break;
                }
                if (SceneManager.GetActiveScene().name != "mapReward")
                {
                    if (GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.SetActive(false);
                    }
                    if (SceneManager.GetActiveScene().name == "game"
                        && GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(false);
                        GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(true);
                    }
                }
                if (buyerCondition <= 1) PlayerPrefs.SetInt("buyer", 1);
                InOutManager.instance.shopshow(1, 99, "Medium");
                if (!AdmostStart.Instance.amazon)
                {
                    AdjustEvent eventRev = new AdjustEvent("55o7gu");
                    eventRev.setRevenue(4.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                else
                {
                    AdjustEvent eventRev = new AdjustEvent("la27ps");
                    eventRev.setRevenue(4.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                FireEvents.Instance.AnalyticsEcommercePurchase("InappPackMedium", 4.99f);

                break;
            // All pack: 14000 gems, four of each boost and 12 passed to the lives calls. It writes
            // no tier and reports 99.99 USD.
            case "205_all":
                InitScript.Instance.AddGems(14000);

                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 4);
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 4);

                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(12);
                        OpenLifesUnlimited();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(12);
                        NotificationManager.Cancel(4);
                        break;
                }
                if (SceneManager.GetActiveScene().name != "mapReward")
                {
                    if (GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.SetActive(false);
                    }
                    if (SceneManager.GetActiveScene().name == "game"
                        && GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(false);
                        GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(true);
                    }
                }

                if (!AdmostStart.Instance.amazon)
                {
                    AdjustEvent eventRev = new AdjustEvent("84yzrs");
                    eventRev.setRevenue(99.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                else
                {
                    AdjustEvent eventRev = new AdjustEvent("bpbzrt");
                    eventRev.setRevenue(99.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                // The arguments repeat the 14000 gems and the 4 and 4 boosts granted above.
                InOutManager.instance.bannershow(14000, 103, 4, 4);
                FireEvents.Instance.AnalyticsEcommercePurchase("InappPackAll", 99.99f);
                break;
            // Exclusive pack: 7000 gems, three fire ball and two color ball boosts, 8 passed to
            // the lives calls, no tier, and 69.99 USD.
            case "304_exclusive":
                InitScript.Instance.AddGems(7000);

                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 3);
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);

                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(8);
                        // In this pack the 0 branch calls InitScript's LifesObjectChange rather
                        // than OpenLifesUnlimited.
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(8);
                        NotificationManager.Cancel(4);
                        break;
                }
                if (SceneManager.GetActiveScene().name != "mapReward")
                {
                    if (GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.SetActive(false);
                    }
                    if (SceneManager.GetActiveScene().name == "game"
                        && GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(false);
                        GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(true);
                    }
                }

                if (!AdmostStart.Instance.amazon)
                {
                    AdjustEvent eventRev = new AdjustEvent("c8q6he");
                    eventRev.setRevenue(69.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                else
                {
                    AdjustEvent eventRev = new AdjustEvent("g1tn5w");
                    eventRev.setRevenue(69.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                // Closes the offer panel without the activeSelf check used for other panels.
                // transform.Find returns null if "ExclusiveOffer" is not under Canvas.
                GameObject.Find("Canvas").transform.Find("ExclusiveOffer").gameObject.SetActive(false);
                // The arguments repeat the 7000 gems and the 3 and 2 boosts granted above.
                InOutManager.instance.startAnimation(7000, 102, 3, 2);
                FireEvents.Instance.AnalyticsEcommercePurchase("InappPackExclusive", 69.99f);
                break;
            // Harvest pack: 500 gems, two fire ball and one color ball boost, 4 passed to the
            // lives calls, tier at least 2, and 6.99 USD.
            case "202_harvest":
                InitScript.Instance.AddGems(500);


                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 2);
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 1);

                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(4);
                        OpenLifesUnlimited();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(4);
                        NotificationManager.Cancel(4);
                        break;
                }
                if (SceneManager.GetActiveScene().name != "mapReward")
                {
                    if (GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.SetActive(false);
                    }
                    if (SceneManager.GetActiveScene().name == "game"
                        && GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(false);
                        GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(true);
                    }
                }
                if (buyerCondition <= 2) PlayerPrefs.SetInt("buyer", 2);

                if (!AdmostStart.Instance.amazon)
                {
                    AdjustEvent eventRev = new AdjustEvent("wbgmy6");
                    eventRev.setRevenue(6.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                else
                {
                    AdjustEvent eventRev = new AdjustEvent("u2ei89");
                    eventRev.setRevenue(6.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                // The arguments repeat the 500 gems and the 2 and 1 boosts granted above.
                InOutManager.instance.bannershow(500, 100, 2, 1);
                FireEvents.Instance.AnalyticsEcommercePurchase("InappPackHarvest", 6.99f);

                break;
            // Starter pack: 80 gems, four fire ball and one color ball boost, and tier at least 1.
            // It grants no lives, skips the panel refresh and reports 0.99 USD.
            case "301_starter":
                InitScript.Instance.AddGems(80);

                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 4);
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 1);

                if (buyerCondition <= 1) PlayerPrefs.SetInt("buyer", 1);

                if (!AdmostStart.Instance.amazon)
                {
                    AdjustEvent eventRev = new AdjustEvent("nlv5j4");
                    eventRev.setRevenue(0.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                else
                {
                    AdjustEvent eventRev = new AdjustEvent("fy8g0z");
                    eventRev.setRevenue(0.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                GameObject.Find("Canvas").transform.Find("StarterPack").gameObject.SetActive(false);
                // The arguments repeat the 80 gems and the 4 and 1 boosts granted above.
                InOutManager.instance.startAnimation(80, 0, 4, 1);
                FireEvents.Instance.AnalyticsEcommercePurchase("InappPackStarter", 0.99f);

                break;
            // Barn pack: 7000 gems, three fire ball and two color ball boosts, 8 passed to the
            // lives calls, tier at least 4, and 69.99 USD.
            case "204_barn":
                InitScript.Instance.AddGems(7000);


                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 3);
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 2);
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(8);
                        OpenLifesUnlimited();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(8);
                        NotificationManager.Cancel(4);
                        break;
                }
                if (SceneManager.GetActiveScene().name != "mapReward")
                {
                    if (GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.SetActive(false);
                    }
                    if (SceneManager.GetActiveScene().name == "game"
                        && GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(false);
                        GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(true);
                    }
                }
                if (buyerCondition <= 4) PlayerPrefs.SetInt("buyer", 4);

                if (!AdmostStart.Instance.amazon)
                {
                    AdjustEvent eventRev = new AdjustEvent("jmxp8i");
                    eventRev.setRevenue(69.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                else
                {
                    AdjustEvent eventRev = new AdjustEvent("babewp");
                    eventRev.setRevenue(69.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                InOutManager.instance.bannershow(7000, 102, 3, 2);
                FireEvents.Instance.AnalyticsEcommercePurchase("InappPackBarn", 69.99f);

                break;
            // Best pack: 500 gems, one fire ball boost and 2 passed to the lives calls, with
            // LifesObjectChange in the 0 branch. It sets tier at least 2 and reports 5.99 USD.
            case "303_best":
                InitScript.Instance.AddGems(500);

                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 1);
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(2);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(2);
                        NotificationManager.Cancel(4);
                        break;
                }
                if (SceneManager.GetActiveScene().name != "mapReward")
                {
                    if (GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.SetActive(false);
                    }
                    if (SceneManager.GetActiveScene().name == "game"
                        && GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(false);
                        GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(true);
                    }
                }
                if (buyerCondition <= 2) PlayerPrefs.SetInt("buyer", 2);

                if (!AdmostStart.Instance.amazon)
                {
                    AdjustEvent eventRev = new AdjustEvent("wfpkrh");
                    eventRev.setRevenue(5.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                else
                {
                    AdjustEvent eventRev = new AdjustEvent("oj9g4e");
                    eventRev.setRevenue(5.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                GameObject.Find("Canvas").transform.Find("BestDeal").gameObject.SetActive(false);
                // The arguments repeat the 500 gems, the 1 fire ball boost and a color ball count
                // of 0, since this pack grants none.
                InOutManager.instance.startAnimation(500, 99, 1, 0);
                FireEvents.Instance.AnalyticsEcommercePurchase("InappPackBest", 5.99f);

                break;
            // Small pack: 80 gems and tier at least 1 only. It reports 1.99 USD, with the
            // analytics call made before the Adjust event.
            case "101_small":
                InitScript.Instance.AddGems(80);

                if (buyerCondition <= 1) PlayerPrefs.SetInt("buyer", 1);
                InOutManager.instance.shopshow(1, 0, "Small");
                FireEvents.Instance.AnalyticsEcommercePurchase("InappPackSmall", 1.99f);
                if (!AdmostStart.Instance.amazon)
                {
                    AdjustEvent eventRev = new AdjustEvent("r1blx1");
                    eventRev.setRevenue(1.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                else
                {
                    AdjustEvent eventRev = new AdjustEvent("4rdy0a");
                    eventRev.setRevenue(1.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                break;
            // Extra pack: remove_ads set to 5, 5000 gems and 6 passed to the lives calls. It
            // writes no tier and reports 39.99 USD.
            case "106_extra":
                PlayerPrefs.SetInt("remove_ads", 5);
                InitScript.Instance.AddGems(5000);
                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(6);
                        OpenLifesUnlimited();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(6);
                        NotificationManager.Cancel(4);
                        break;
                }
                if (SceneManager.GetActiveScene().name != "mapReward")
                {
                    if (GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.SetActive(false);
                    }
                    if (SceneManager.GetActiveScene().name == "game"
                        && GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(false);
                        GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(true);
                    }
                }

                if (!AdmostStart.Instance.amazon)
                {
                    AdjustEvent eventRev = new AdjustEvent("5febu6");
                    eventRev.setRevenue(39.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                else
                {
                    AdjustEvent eventRev = new AdjustEvent("e1yyuc");
                    eventRev.setRevenue(39.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                InOutManager.instance.shopshow(1, 99, "Extra");
                FireEvents.Instance.AnalyticsEcommercePurchase("InappPackExtra", 39.99f);
                break;
            // Special pack: 500 gems, two fire ball and one color ball boost, and 4 passed to the
            // lives calls, with LifesObjectChange in the 0 branch. It sets tier at least 2,
            // reports 6.99 USD and hides "SpecialOffer".
            case "302_special":
                InitScript.Instance.AddGems(500);

                PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) + 2);
                PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) + 1);

                switch (InitScript.Instance.LifesUnlimited)
                {
                    case 0:
                        InitScript.Instance.LifesUnlimitedOpen(4);
                        InitScript.Instance.LifesObjectChange();
                        break;
                    case 1:
                        InitScript.Instance.LifesUnlimitedAdd(4);
                        NotificationManager.Cancel(4);
                        break;
                }
                if (SceneManager.GetActiveScene().name != "mapReward")
                {
                    if (GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("LiveShop").gameObject.SetActive(false);
                    }
                    if (SceneManager.GetActiveScene().name == "game"
                        && GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.activeSelf)
                    {
                        GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(false);
                        GameObject.Find("Canvas").transform.Find("MenuGameoverSelectBooster").gameObject.SetActive(true);
                    }
                }
                if (buyerCondition <= 2) PlayerPrefs.SetInt("buyer", 2);

                if (!AdmostStart.Instance.amazon)
                {
                    AdjustEvent eventRev = new AdjustEvent("n6ay35");
                    eventRev.setRevenue(6.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                else
                {
                    AdjustEvent eventRev = new AdjustEvent("dckha6");
                    eventRev.setRevenue(6.99, "USD");
                    Adjust.trackEvent(eventRev);
                }
                GameObject.Find("Canvas").transform.Find("SpecialOffer").gameObject.SetActive(false);
                InOutManager.instance.startAnimation(500, 100, 2, 1);
                FireEvents.Instance.AnalyticsEcommercePurchase("InappPackSpecial", 6.99f);

                break;
            // Remove-ads pack: it only sets remove_ads to 5 and reports 1.99 USD, with no gems,
            // lives or tier.
            case "501_removeads":
                PlayerPrefs.SetInt("remove_ads", 5);
                if (!AdmostStart.Instance.amazon)
                {
                    AdjustEvent eventReved = new AdjustEvent("kp5eb2");
                    eventReved.setRevenue(1.99, "USD");
                    Adjust.trackEvent(eventReved);
                }
                else
                {
                    AdjustEvent eventReved = new AdjustEvent("sijhgq");
                    eventReved.setRevenue(1.99, "USD");
                    Adjust.trackEvent(eventReved);
                }
                // When the gems shop is open, the remove-ads shop and the gems shop are both
                // closed and MenuComplete is shown.
                if (GameObject.Find("Canvas").transform.Find("GemsShop").gameObject.activeSelf)
                {
                    GameObject.Find("Canvas").transform.Find("RemoveAdsShop").gameObject.SetActive(false);
                    GameObject.Find("Canvas").transform.Find("GemsShop").gameObject.SetActive(false);
                    GameObject.Find("Canvas").transform.Find("MenuComplete").gameObject.SetActive(true);
                }
                if (SceneManager.GetActiveScene().name == "game")
                {
                    // In the "game" scene the remove-ads shop is closed through its
                    // AnimationManager, looked up by the "Canvas/RemoveAdsShop" path.
                    GameObject.Find("Canvas/RemoveAdsShop").gameObject.GetComponent<AnimationManager>().CloseMenu();
                }
                // Any remove-ads shop still active after the steps above is hidden directly.
                if (GameObject.Find("Canvas").transform.Find("RemoveAdsShop").gameObject.activeSelf)
                {
                    GameObject.Find("Canvas").transform.Find("RemoveAdsShop").gameObject.SetActive(false);
                }
                FireEvents.Instance.AnalyticsEcommercePurchase("InappPackRemoveAds", 1.99f);

                break;
        }
        // Copies the stored boost counts into InitScript, so its in-memory values match the
        // increments written to PlayerPrefs above. Packs without boosts simply reload the same
        // values.
        InitScript.Instance.ColorBallBoost = PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString());
        InitScript.Instance.FireBallBoost = PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString());

        // The account is saved through AccountManager only while the Facebook SDK reports a
        // logged-in user.
        if (FB.IsLoggedIn)
        {
            AccountManager.Instance.Save();
        }

        // Reads the receipt, localized price and currency code of the current pack from the
        // store's product list. This needs m_StoreController to be set and kProductIDConsumable to
        // be one of the IDs added in InitializePurchasing; otherwise there is no product to read
        // from.
        AMRSDK.trackPurchaseForAndroid(m_StoreController.products.WithID(kProductIDConsumable).receipt,
            m_StoreController.products.WithID(kProductIDConsumable).metadata.localizedPrice,
         m_StoreController.products.WithID(kProductIDConsumable).metadata.isoCurrencyCode);

        // This closing purchase event is sent on every call, after the first-purchase event and
        // the pack's revenue event.
        if (!AdmostStart.Instance.amazon)
        {
            Adjust.trackEvent(new AdjustEvent("dz1od9"));
        }
        else
        {
            Adjust.trackEvent(new AdjustEvent("5eafse"));
        }

    }
    /// <summary>
    /// Swaps the limited-lives object for the unlimited one. In the "game" scene both objects sit
    /// under Canvas/GemsShop; in other scenes they sit directly under Canvas. Most packs call this
    /// from their LifesUnlimited 0 branch.
    /// </summary>
    public void OpenLifesUnlimited()
    {
        if (Application.loadedLevelName == "game")
        {
            GameObject.Find("Canvas").transform.Find("GemsShop").Find("Lifes").gameObject.SetActive(false);
            GameObject.Find("Canvas").transform.Find("GemsShop").Find("LifesUnlimited").gameObject.SetActive(true);
        }
        else {
            GameObject.Find("Canvas").transform.Find("Lifes").gameObject.SetActive(false);
            GameObject.Find("Canvas").transform.Find("LifesUnlimited").gameObject.SetActive(true);
        }

    }

    /// <summary>
    /// Receives a comma-separated callback string and logs it. The grant that follows uses the pack
    /// stored by the last BuyConsumable or BuyNonConsumable call.
    /// </summary>
    public void successPurchase(string callback)
    {
        // Debug statement
        Debug.LogWarning("IAPService.successPurchase\u00A0" + callback);

        // Get the parameters
        string[] parameters = callback.Split(',');
        PurchaseSuccededInit();
    }

    // Receipt failure
    public void failPurchase(string callback)
    {
        // Debug statement
        Debug.LogWarning("IAPService.failPurchase\u00A0" + callback);

        // Get the parameters
        string[] parameters = callback.Split(',');
    }

    // Receipt cancelled
    public void cancelPurchase(string callback)
    {
        // Debug statement
        Debug.LogWarning("IAPService.cancelPurchase\u00A0" + callback);

        // Get the parameters
        string[] parameters = callback.Split(',');
    }
    public void restorePurchaser(string callback)
    {
        // Logs the raw callback before it is parsed.
        Debug.LogWarning("Canvas.successPurchaser" + callback);

        // Takes the first comma-separated field as the pack ID, so "203_farmer,x" gives
        // "203_farmer"; a string without commas is used whole. This overwrites the shared ID, so a
        // purchase that was requested but not yet delivered now compares against this restored ID.
        kProductIDConsumable = callback.Split(',')[0];
        // The gems shop is opened before the grant, so the per-pack UI steps run with it active.
        GameObject.Find("Canvas").transform.Find("GemsShop").gameObject.SetActive(true);
        // Runs the full grant for the restored pack, including its revenue events and the closing
        // purchase tracking.
        PurchaseSuccededInit();
    }
}
