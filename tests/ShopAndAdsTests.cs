using System;
using System.IO;
using System.Linq;
using AMR;
using com.adjust.sdk;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using AnalyticsEvents = UnityEngine.Analytics.Analytics;

public class ShopAndAdsTests : IDisposable
{
    const string Prices = "{ \"101_small\": { \"localizedPriceString\": \"$1.99\", \"localizedPrice\": 1.99, \"isoCurrencyCode\": \"USD\" }, \"105_xxl\": { \"localizedPriceString\": \"$39.99\", \"localizedPrice\": 39.99, \"isoCurrencyCode\": \"USD\" }," +
        " \"303_best\": { \"localizedPriceString\": \"$5.99\", \"localizedPrice\": 5.99, \"isoCurrencyCode\": \"USD\" }, \"501_removeads\": { \"localizedPriceString\": \"$1.99\" }, \"fb_pack_supercamp\": { \"localizedPriceString\": \"$9.99\" } }";

    // A fresh start with a store catalog; the recording stand-ins emptied.
    static void Start(string scene, Action prefs = null, string catalog = Prices)
    {
        string file = Path.Combine(Path.GetTempPath(), "catalog-" + Guid.NewGuid() + ".json");
        File.WriteAllText(file, catalog);
        Environment.SetEnvironmentVariable("STORE_CATALOG", file);
        Adjust.TrackedEvents.Clear();
        AnalyticsEvents.Events.Clear();
        AndroidJavaClass.Calls.Clear();
        Firebase.Analytics.FirebaseAnalytics.Reset();
        Play.Start(scene, () => { PlayerPrefs.SetInt("Launched", 1); PlayerPrefs.SetInt("lastOpenedLevel", 20); prefs?.Invoke(); });
        Play.Run(1f);
    }

    public void Dispose() => Environment.SetEnvironmentVariable("STORE_CATALOG", null);
    static int Pref(string key) => PlayerPrefs.GetInt(key);

    // Products the catalog lacks show an empty price; the campaign labels read products the store
    // holds only since Purchaser adds them.
    [Fact]
    public void TheStoreStartsWithTheGameAndTheShopShowsItsPricesOnTheBuyersPage()
    {
        Start("menu", () => PlayerPrefs.SetInt("buyer", 2));
        Assert.NotNull(Purchaser.m_StoreController);
        Play.Input("Canvas/PlayMain Play");
        Play.Run(4f);
        Assert.Equal("map", SceneManager.GetActiveScene().name);
        Assert.Equal("$9.99", Play.Canvas("SuperCamp").GetComponent<XlPrice>().PriceText.text);

        Play.Input("Canvas/GemsButton BuyGems");
        Play.Input("Canvas/GemsButton StarterBestOpen");
        Play.Input("Canvas/GemsButton TiredOpen");
        Play.Run(0.5f);
        Assert.Equal(new[] { false, false, true, false, false }, Enumerable.Range(1, 5).Select(i => Play.Canvas("GemsShop/Image/Shop" + i).activeSelf));
        var page = Play.Canvas("GemsShop/Image/Shop3").GetComponent<ShopPrices3>().PriceText;
        Assert.Equal(new[] { "$1.99", "", "", "$39.99", "", "$1.99" }, page.Select(t => t.text));
        Assert.Equal(new[] { "$5.99", "9.98USD" }, Play.Canvas("BestDeal").GetComponent<BestPrice>().PriceText.Select(t => t.text));
        Assert.Equal("$1.99", Play.Canvas("RemoveAdsShop").GetComponent<RemovePrice>().PriceText.text);
        Play.NoErrors();
    }

    // A tap on a pack goes to the pay bridge, which answers nothing (unpaid), and the host refuses to
    // send the bridge's success: the status stays up and nothing is granted. Then the test alone
    // confirms the payment through the game's own success entry, as the pay bridge would send it:
    // the pack's contents, as Purchaser lists them, once.
    [Theory]
    [InlineData("105_xxl", 3000, 0, 0, 4, 5, 3, 39.99)]
    [InlineData("205_all", 14000, 4, 4, 12, 0, 0, 99.99)]
    [InlineData("301_starter", 80, 4, 1, 0, 0, 1, 0.99)]
    [InlineData("501_removeads", 0, 0, 0, 0, 5, 0, 1.99)]
    public void APurchaseStaysUnpaidUntilItsPaymentIsConfirmedThenGrantsThePackOnce(string pack, int gems, int fire, int color, int hours, int removeAds, int buyer, double revenue)
    {
        Start("map");
        Play.Input("Canvas/GemsButton BuyGems");
        Play.Input("Canvas BuyNonConsumable " + pack);
        Play.Run(2f);
        Assert.EndsWith("PayUtils.doPayment(" + pack + ")", AndroidJavaClass.Calls.Last());
        Assert.True(Play.Canvas("PurchaseStatus/StatusTextObject0").activeInHierarchy);
        Play.Input("Canvas successPurchase " + pack);
        Assert.Equal(0, Pref("Gems") + Pref("remove_ads") + Pref("buyer") + Pref("LifesUnlimited"));

        Purchaser.THIS.successPurchase(pack);
        Play.Run(4f);
        Assert.False(Play.Canvas("PurchaseStatus").activeSelf);
        Assert.Equal(new[] { gems, fire, color, hours, removeAds, buyer },
            new[] { Pref("Gems"), Pref("FireBallBoost"), Pref("ColorBallBoost"), Pref("UnlimitedLifeTime"), Pref("remove_ads"), Pref("buyer") });
        Assert.InRange(InitScriptName.InitScript.RestLifeTimer3, hours * 3600f - 10, hours * 3600f);
        Assert.Single(AMRSDK.TrackedPurchases);
        Assert.Single(Adjust.TrackedEvents, e => e.revenue == revenue && e.currency == "USD");
        Assert.Single(Adjust.TrackedEvents, e => e.eventToken == "dz1od9");
        Play.NoErrors();
    }

    [Fact]
    public void TheSuperSaleCountsDownItsSixHoursAndEnds()
    {
        Start("map", () =>
        {
            PlayerPrefs.SetInt("SuperSaleCampaigne", 5);
            PlayerPrefs.SetString("DateOfExit2", DateTime.Now.AddHours(-6).AddSeconds(4).ToString());
        });
        Assert.Matches("^00:00:0[1-3]$", Play.Canvas("SuperCamp/Timer").GetComponent<Text>().text);
        Play.Run(4f);
        Assert.False(Play.Canvas("SuperCamp").activeSelf);
        Assert.Equal(0, Pref("SuperSaleCampaigne"));
        Play.NoErrors();
    }

    // Every answer but the pay bridge's success grants nothing: a failed or cancelled payment, the
    // store's refusal, and the store's purchase answer whose receipt the validator refuses.
    [Fact]
    public void NoAnswerButAConfirmedPaymentGrantsAPack()
    {
        Start("map");
        Play.Input("Canvas/GemsButton BuyGems");
        Play.Input("Canvas BuyConsumable 107_super");
        Play.Input("Canvas failPurchase 107_super");
        Play.Input("Canvas cancelPurchase 107_super");
        Product product = Purchaser.m_StoreController.products.WithID("107_super");
        Purchaser.THIS.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
        Assert.Equal(PurchaseProcessingResult.Complete, Purchaser.THIS.ProcessPurchase(new PurchaseEventArgs(product)));
        Play.Run(2f);
        Assert.Equal(0, Pref("Gems") + Pref("remove_ads") + Pref("buyer") + Pref("LifesUnlimited"));
        Assert.Empty(AMRSDK.TrackedPurchases);
        Assert.Empty(Adjust.TrackedEvents);
        Play.NoErrors();
    }

    static void Shoot(BallColor color)
    {
        mainscript.Instance.boxCatapult.GetComponent<Grid>().Busy.GetComponent<ColorBallScript>().SetColor(color);
        Play.Input("touch 0 3");
        Play.Run(2f);
    }

    // Level 90: a blue top row and a red pair, one move; two green shots leave the moves spent.
    static void OutOfMoves(Action prefs = null)
    {
        Resources.Add("Levels/90", new TextAsset("MODE 0\nLIMIT 1\nSTARS 100 200 300\n1 1 1 1 1 1 1 1 1 1 1\n0 0 0 3 3 0 0 0 0 0\n"));
        Start("game", () => { PlayerPrefs.SetInt("OpenLevel", 90); prefs?.Invoke(); });
        Play.Run(3.5f);
        Shoot(BallColor.green);
        Shoot(BallColor.green);
        Play.Run(2f);
        Assert.True(Play.Canvas("MenuPreGameOver").activeSelf);
    }

    [Fact]
    public void TheOutOfMovesVideoPaysItsGemOnlyOnceWatchedToTheEnd()
    {
        OutOfMoves();
        Play.Input("Canvas/MenuPreGameOver ShowRewarded");
        Play.Run(14f);
        Assert.Equal(0, Pref("Gems"));
        Play.Run(4f);
        Assert.Equal(1, Pref("Gems"));
        Assert.Equal(0, Pref("RewardedVideoAwards"));
        Assert.Contains(Adjust.TrackedEvents, e => e.eventToken == "m9fsgc");
        Assert.Contains(FB.AppEvents, e => e.name == "ADS" && (string)e.parameters["Label"] == "RewardedComplete" && (int)e.parameters["Level_Index"] == 20);
        Play.Run(3f);
        Assert.Equal(1, Pref("Gems"));
        Play.NoErrors();
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void AVideoClosedEarlyOrFailedPaysNothing(bool closed)
    {
        OutOfMoves();
        if (closed) AMRSDK.SkipNextRewardedVideo = true; else AMRSDK.FailNextRewardedVideo = true;
        Play.Input("Canvas/MenuPreGameOver ShowRewarded");
        Play.Run(3f);
        Assert.Equal(0, Pref("Gems"));
        Assert.DoesNotContain(Adjust.TrackedEvents, e => e.eventToken == "m9fsgc");
        Play.NoErrors();
    }

    // Each reward selection, set as its button sets it before showing the video: the gem of the quit panel
    // (then back to the map), of the shop and of the out-of-moves offer, a dynamite ball, the won
    // level's stars again (level 1 won by one blue shot: 1 star), a life.
    [Theory]
    [InlineData(1, 1, 3, "map")]
    [InlineData(2, 1, 3, "game")]
    [InlineData(3, 0, 3, "game")]
    [InlineData(5, 1, 3, "game")]
    [InlineData(6, 2, 3, "game")]
    [InlineData(8, 0, 4, "game")]
    public void EachRewardSelectionPaysItsOwnReward(int award, int gems, int lives, string scene)
    {
        Start("game", () => { PlayerPrefs.SetInt("OpenLevel", 1); PlayerPrefs.SetInt("Lifes", 3); });
        Play.Run(3.5f);
        if (award == 6) Shoot(BallColor.blue);
        Play.Run(2f);
        PlayerPrefs.SetInt("RewardedVideoAwards", award);
        AMRSDK.showRewardedVideo();
        Play.Run(17f);
        Assert.Equal(new object[] { gems, lives, scene }, new object[] { Pref("Gems"), Pref("Lifes"), SceneManager.GetActiveScene().name });
        if (award == 3) Assert.Single(creatorBall.Instance.AllBalls(), b => b.tag == "Bomb");
        Play.NoErrors();
    }

    // Closing the out-of-moves menu (a second time: adShowFunc) at level 6 or later shows an
    // interstitial unless ads were bought away; the ad, level and balance events carry their values.
    [Theory]
    [InlineData(0)]
    [InlineData(5)]
    public void TheOutOfMovesMenuClosesOnAnInterstitialUnlessAdsAreRemovedAndReportsItsEvents(int removeAds)
    {
        OutOfMoves(() => { PlayerPrefs.SetInt("remove_ads", removeAds); PlayerPrefs.SetInt("adShowFunc", 1); PlayerPrefs.SetInt("Gems", 7); });
        Play.Input("Canvas/MenuPreGameOver CloseMenu");
        Play.Run(2f);
        Assert.True(Play.Canvas("MenuGameOver").activeSelf);
        Assert.Equal(removeAds == 0 ? 1 : 0, AMRSDK.InterstitialsShown);
        Assert.Equal(removeAds == 0, Adjust.TrackedEvents.Any(e => e.eventToken == "7xdmf8"));
        Assert.Equal(removeAds == 0, AnalyticsEvents.Events.Any(e => e.name == "ads"));
        Assert.Equal(removeAds == 0, FB.AppEvents.Any(e => e.name == "ADS" && (string)e.parameters["Label"] == "AdsShow" && (int)e.parameters["Level_Index"] == 20));
        var stars = FB.AppEvents.Single(e => e.name == "Total_Stars");
        Assert.Equal(new object[] { 7f, 7, 21 }, new object[] { stars.valueToSum, stars.parameters["gems"], stars.parameters["level_index"] });
        // The game starts Firebase from a background task, as the SDK answers.
        Assert.True(System.Threading.SpinWait.SpinUntil(() => Firebase.Analytics.FirebaseAnalytics.CollectionEnabled == true, 5000));
        Play.NoErrors();
    }

    [Fact]
    public void ConsentIsAskedForAnEuroStoreAndRecordedWhenAccepted()
    {
        Start("menu", null, Prices.Replace("USD", "EUR"));
        Play.Run(1f);
        Assert.True(Play.Canvas("GDPR").activeSelf);
        Assert.Equal(0, Pref("gdpr"));
        Play.Input("click Canvas/GDPR/Image/Accept");
        Assert.Equal(5, Pref("gdpr"));
        Assert.False(Play.Canvas("GDPR").activeSelf);
        Assert.Equal(new[] { null, "1" }, AMRSDK.Starts.Select(c => c.UserConsent));
        Play.NoErrors();
    }
}
