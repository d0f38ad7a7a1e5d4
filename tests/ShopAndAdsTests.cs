using System;
using System.IO;
using System.Linq;
using AMR;
using com.adjust.sdk;
using Facebook.Unity;
using UnityEngine;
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

    // A tap on a pack, then the test alone confirms the payment through the game's own success entry,
    // as the pay bridge would send it: the pack's contents, as Purchaser lists them, once.
    [Theory]
    [InlineData("105_xxl", 3000, 0, 0, 4, 5, 3, 39.99)]
    [InlineData("205_all", 14000, 4, 4, 12, 0, 0, 99.99)]
    [InlineData("301_starter", 80, 4, 1, 0, 0, 1, 0.99)]
    [InlineData("501_removeads", 0, 0, 0, 0, 5, 0, 1.99)]
    public void AConfirmedPaymentGrantsThePackOnce(string pack, int gems, int fire, int color, int hours, int removeAds, int buyer, double revenue)
    {
        Start("map");
        Play.Input("Canvas/GemsButton BuyGems");
        Play.Input("Canvas BuyNonConsumable " + pack);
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

    // A tap on a pack goes to the pay bridge, which answers nothing (unpaid): the status stays up. The
    // host refuses to send the bridge's success or the grant it calls, and a failed or cancelled
    // payment grants nothing.
    [Fact]
    public void APurchaseStaysUnpaidUntilItsPaymentIsConfirmed()
    {
        Start("map");
        Play.Input("Canvas/GemsButton BuyGems");
        Play.Input("Canvas BuyNonConsumable 107_super");
        Play.Run(2f);
        Assert.EndsWith("PayUtils.doPayment(107_super)", AndroidJavaClass.Calls.Last());
        Assert.True(Play.Canvas("PurchaseStatus/StatusTextObject0").activeInHierarchy);
        Play.Input("Canvas successPurchase 107_super", "Canvas PurchaseSuccededInit");
        Play.Input("Canvas failPurchase 107_super");
        Play.Input("Canvas cancelPurchase 107_super");
        Play.Run(2f);
        Assert.Equal(0, Pref("Gems") + Pref("remove_ads") + Pref("buyer") + Pref("LifesUnlimited"));
        Assert.Empty(AMRSDK.TrackedPurchases);
        Assert.Empty(Adjust.TrackedEvents);
        Play.NoErrors();
    }

    // Level 90, one move: two green shots leave the moves spent.
    static void OutOfMoves(Action prefs = null)
    {
        Play.Pair();
        Start("game", () => { PlayerPrefs.SetInt("OpenLevel", 90); prefs?.Invoke(); });
        Play.Run(3.5f);
        Play.Shoot(BallColor.green);
        Play.Shoot(BallColor.green);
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
        AMRSDK.FailNextRewardedVideo = !closed;
        Play.Input("Canvas/MenuPreGameOver ShowRewarded", "wait 2", closed ? "key Escape" : "wait 0", "wait 16");
        Assert.Equal(0, Pref("Gems"));
        Assert.Equal(closed ? 1 : 0, Pref("rewardedSeen")); // the game's dismissed path
        Assert.DoesNotContain(Adjust.TrackedEvents, e => e.eventToken == "m9fsgc");
        Play.NoErrors();
    }

    // The shop's gem comes with its video: none while it plays, none when it is closed early.
    [Fact]
    public void TheShopsVideoClosedEarlyPaysNoGem()
    {
        Start("map");
        Play.Input("Canvas/GemsButton BuyGems", "Canvas/GemsShop ShowRewarded", "wait 2");
        Assert.Equal(0, Pref("Gems"));
        Play.Input("key Escape", "wait 16");
        Assert.Equal(0, Pref("Gems"));
        Assert.Equal(1, Pref("rewardedSeen"));
        Play.NoErrors();
    }

    // Each button that asks for a video of its own sets its reward first: the gem of the Exit panel
    // (then the map), the gem of the shop, a dynamite ball on the goal panel.
    [Theory]
    [InlineData("map", "key Escape", "Canvas/Exit ShowRewarded", 1)]
    [InlineData("map", "Canvas/GemsButton BuyGems", "Canvas/GemsShop ShowRewarded", 1)]
    [InlineData("game", "wait 0", "-Meshes/-Ball RewardedShow", 0)]
    public void EachRewardButtonPaysItsOwnReward(string scene, string open, string button, int gems)
    {
        Start(scene, () => PlayerPrefs.SetInt("OpenLevel", 1));
        Play.Input(open);
        Play.Input(button);
        Play.Run(17f);
        Assert.Equal(gems, Pref("Gems"));
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
        if (gems == 0) Assert.Single(creatorBall.Instance.AllBalls(), b => b.tag == "Bomb");
        Play.NoErrors();
    }

    // A won level's event (level 40 opens the reward game), and the gems left after a spend, as
    // quitting a level reports them.
    [Fact]
    public void AWonLevelsEventAndAGemSpendReachTheAnalyticsWithTheirValues()
    {
        Start("game", () => { PlayerPrefs.SetInt("OpenLevel", 40); PlayerPrefs.SetInt("lastOpenedLevel", 39); });
        Play.Run(3.5f);
        Play.Shoot(BallColor.yellow);
        Play.Run(2f);
        Assert.Equal(1, AnalyticsEvents.Events.Single(e => e.name == "rewardBtn_open").data["reward_game"]);

        Play.Level(40, () => PlayerPrefs.SetInt("Gems", 100));
        Play.Input("Canvas/FireBallBoost FireBallBoost");
        Play.Input("Canvas/BoostShop BuyBoost Canvas/BoostShop/Image/BuyBoost");
        Play.Input("Canvas/Settings Quit");
        Play.Input("Canvas/Quit Exit");
        var quit = AnalyticsEvents.Events.Single(e => e.name == "level_quit").data;
        Assert.Equal(new object[] { 40, 65 }, new[] { quit["level_index"], quit["TOTAL STARS"] });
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
