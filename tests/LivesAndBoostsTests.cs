/*
 * Checks lives, boosts and the daily wheel by driving the map and game scenes through host
 * commands and then reading saved values. The Start helper gives each test a returning player with
 * gems, lives, progress and tutorial flags set, then lets two seconds run. Relaunch fakes hours
 * spent away by moving the saved exit time back. Boost tests count gem prices from the saved
 * total, lives tests use the live shop and the chest's unlimited lives, and wheel tests seed
 * Unity's random generator so each spin lands on the same sector.
 */
using System;
using InitScriptName;
using UnityEngine;
using Xunit;

public class LivesAndBoostsTests
{
    static void Start(string scene, int gems = 100, int lifes = 5, int level = 5, Action more = null)
    {
        Play.Start(scene, () =>
        {
            PlayerPrefs.SetInt("Launched", 1);
            PlayerPrefs.SetInt("Gems", gems);
            PlayerPrefs.SetInt("Lifes", lifes);
            PlayerPrefs.SetInt("lastOpenedLevel", level);
            // OpenLevel is one past lastOpenedLevel, so the default level 5 makes Level06 the open
            // level, and tests tap that button.
            PlayerPrefs.SetInt("OpenLevel", level + 1);
            PlayerPrefs.SetInt("FiveBallTutorial", 1);
            PlayerPrefs.SetInt("BoostTutorial", 4);
            more?.Invoke();
        });
        Play.Run(2f);
    }

    /// <summary>The player leaves the app and comes back this many hours later.</summary>
    static void Relaunch(string scene, double hours)
    {
        // Moving the saved exit time back by the given hours, in the callback before the scene
        // starts, makes the relaunched program see that much time away. It needs DateOfExit3
        // already saved by the previous run.
        Play.Relaunch(scene, () => PlayerPrefs.SetString("DateOfExit3", DateTime.Parse(PlayerPrefs.GetString("DateOfExit3")).AddHours(-hours).ToString()));
        Play.Run(2f);
    }

    static int Pref(string key) => PlayerPrefs.GetInt(key);
    static bool On(string path) => Play.Canvas(path).activeSelf;
    /// <summary>
    /// The ball loaded in the catapult slot, read from that slot's Grid Busy object.
    /// </summary>
    static GameObject Loaded => mainscript.Instance.boxCatapult.GetComponent<Grid>().Busy;

    static void BuyOnMap(string boost, string also = null)
    {
        // Taps the boost's buy button on MenuPlay, then an optional choice in the single-boost
        // shop, then that shop's buy button.
        Play.Input("Canvas/MenuPlay/Image/Boosters/" + boost + " BuyBoost");
        if (also != null) Play.Input("Canvas/BoostShopSingle " + also);
        Play.Input("Canvas/BoostShopSingle BuyBoost");
    }

    [Fact]
    public void BoostsChosenBeforeALevelAreUsedInItAndTheirCountsSaved()
    {
        Start("map", more: () => { PlayerPrefs.SetInt("FiveBallsBoost", 1); PlayerPrefs.SetInt("BoostTutorial", 0); });
        Play.Input("LevelsMap/Levels/Level06 OnMouseDown");
        Play.Run(6.5f);
        Assert.True(BoostVariables.AimBoost);
        Assert.True(On("MenuPlay/Image/Boosters/AimBoost/checkaim"));
        BuyOnMap("ColorBallBoost");
        BuyOnMap("ExtraSwitchBallsBoost", "buyswitchball");
        // The colour ball costs 9 gems and the extra-switch pack 10, leaving 81.
        Assert.Equal(100 - 9 - 10, Pref("Gems"));
        Assert.Equal(1, Pref("ColorBallBoost"));
        Assert.True(BoostVariables.ExtraSwitchBallsBoost);

        Play.Input("Canvas/MenuPlay Play");
        Play.Run(12f);
        Assert.NotNull(mainscript.Instance.boxFirst.GetComponent<Grid>().Busy);
        int moves = LevelData.LimitAmount;
        Play.Input("Canvas/5BallsBoost FiveBallsBoost");
        Assert.Equal(moves + 5, LevelData.LimitAmount);
        // No fire ball held: the level's shop sells a pack of three and the first is used at once.
        Play.Input("Canvas/FireBallBoost FireBallBoost");
        Assert.True(On("BoostShop"));
        Play.Input("Canvas/BoostShop BuyBoost Canvas/BoostShop/Image/BuyBoost");
        Play.Run(1f);
        Assert.True(Loaded.GetComponent<ball>().fireBall);
        Play.Input("touch 0 3");
        // With the aim boost on, the touch at (0, 3) draws the aim line, whose second point sits
        // at y 8.2 to two decimals.
        Assert.Equal(8.2f, mainscript.Instance.GetComponent<LineRenderer>().GetPosition(1).y, 2);
        Play.Run(3f);
        Play.Input("Canvas/ColorBallBoost ColorBallBoost");
        Assert.True(Loaded.GetComponent<ball>().colorBall);
        // Both held boosts are used up: the colour ball bought on the map and the five balls saved
        // before the start.
        Assert.Equal(0, Pref("ColorBallBoost") + Pref("FiveBallsBoost"));
        Assert.Equal(2, Pref("FireBallBoost"));
        // From the 81 left after the map purchases, the three-pack of fire balls took 35, and two
        // of the pack remain.
        Assert.Equal(81 - 35, Pref("Gems"));
        Play.NoErrors();
    }

    [Fact]
    public void ABoostCostingExactlyTheGemsIsBoughtAndTheNextOpensTheGemsShop()
    {
        // Nine gems are exactly the colour ball's price, so the first buy empties the gems and the
        // second cannot be paid.
        Start("map", 9);
        Play.Input("LevelsMap/Levels/Level06 OnMouseDown");
        BuyOnMap("ColorBallBoost");
        Assert.Equal(0, Pref("Gems"));
        Assert.Equal(1, Pref("ColorBallBoost"));
        Assert.False(On("GemsShop"));
        BuyOnMap("FireBallBoost");
        Assert.Equal(0, Pref("FireBallBoost"));
        Assert.True(On("GemsShop"));
        Play.NoErrors();
    }

    [Fact]
    public void UncheckingABoostBoughtOnTheMapGivesBackItsGemsAndCount()
    {
        Start("map", more: () => PlayerPrefs.SetInt("ColorBallBoost", 1));
        Play.Input("LevelsMap/Levels/Level06 OnMouseDown");
        BuyOnMap("ColorBallBoost");
        // Buying on the map adds one to the held count and takes 9 gems; tapping the same button
        // again undoes both.
        Assert.Equal(2, Pref("ColorBallBoost"));
        Assert.Equal(91, Pref("Gems"));
        Play.Input("Canvas/MenuPlay/Image/Boosters/ColorBallBoost BuyBoost");
        Assert.Equal(1, Pref("ColorBallBoost"));
        Assert.Equal(100, Pref("Gems"));
        Play.NoErrors();
    }

    [Fact]
    public void TheAimAndExtraSwitchBoughtForALevelAreNotLeftSelectedAfterItsWin()
    {
        Start("map", level: 0);
        Play.Input("LevelsMap/Levels/Level01 OnMouseDown");
        BuyOnMap("AimBoost", "buyaim");
        BuyOnMap("ExtraSwitchBallsBoost", "buyswitchball");
        Play.Input("Canvas/MenuPlay Play");
        Play.Run(12f);
        Play.Input("touch 0 3");
        Play.Run(2f);
        Assert.Equal(GameState.Win, GamePlay.Instance.GameStatus);
        Assert.False(BoostVariables.AimBoost || BoostVariables.ExtraSwitchBallsBoost);
        Play.NoErrors();
    }

    [Fact]
    public void TheBoostTutorialOpensWithMenuPlayAtItsFirstStageAndNotOnceItIsDone()
    {
        Start("map", more: () => PlayerPrefs.SetInt("BoostTutorial", 0));
        Play.Input("LevelsMap/Levels/Level06 OnMouseDown");
        Assert.True(On("BoostTutorial/AimBoost"));
        Start("map");
        Play.Input("LevelsMap/Levels/Level06 OnMouseDown");
        // A BoostTutorial of 4, the helper's default, counts as done, so only MenuPlay opens.
        Assert.True(On("MenuPlay") && !On("BoostTutorial"));
        Play.NoErrors();
    }

    [Fact]
    public void LivesAreSpentOnPlayAndBoughtWithGemsOrByVideo()
    {
        Start("map", lifes: 0);
        Play.Input("LevelsMap/Levels/Level06 OnMouseDown");
        Play.Input("Canvas/MenuPlay Play");
        Play.Run(1f);
        Assert.True(On("LiveShop"));
        // Closing the live shop through its rewarded button plays a video, and after 18 seconds
        // one life is granted.
        Play.Input("Canvas/LiveShop CloseGiveRewarded");
        Play.Run(18f);
        Assert.Equal(1, InitScript.Lifes);
        Play.Input("Canvas/LiveShop CloseMenu", "click Canvas/Lifes/Image/Plus");
        Assert.True(On("LiveShop"));
        // Refilling to five lives costs 25 of the 100 gems and closes the shop. With lives full,
        // the plus button no longer opens it.
        Play.Input("Canvas/LiveShop BuyLife Canvas/LiveShop/Image/BuyLife1");
        Play.Run(1f);
        Assert.Equal(5, InitScript.Lifes);
        Assert.Equal(75, Pref("Gems"));
        Assert.False(On("LiveShop"));
        Play.Input("click Canvas/Lifes/Image/Plus");
        Assert.False(On("LiveShop"));

        Play.Input("Canvas/MenuPlay Play");
        Play.Run(8f);
        Assert.Equal(4, InitScript.Lifes);
        // Each Play spends a life: 5 drops to 4 on entering the level, and 4 drops to 3 when the
        // forced game over is followed by playing again.
        Play.Input("gui Show API tests", "gui Game Over", "wait 2", "Canvas/MenuPreGameOver CloseMenu", "wait 2", "Canvas/MenuGameOver Play", "Canvas/MenuGameoverSelectBooster Play");
        Assert.Equal(3, InitScript.Lifes);
        Play.NoErrors();
    }

    [Fact]
    public void UnlimitedLivesCountDownAcrossRestartsAndEndWithFiveLives()
    {
        // The chest after level 8 gives 6 hours.
        Start("map", lifes: 2, level: 8);
        Play.Input("LevelsMap/Maps/Chest1 OnMouseDown");
        Play.Input("Canvas/Claimscreen Claim");
        Play.Run(1f);
        Assert.StartsWith("active\n  LifesTimerUnlimited: 05:59:", Play.Output("show Canvas/LifesUnlimited"));

        Relaunch("map", 1);
        Assert.StartsWith("04:59:", Play.Canvas("Lifes/Image/LifesTimer").GetComponent<UnityEngine.UI.Text>().text);
        Play.Input("LevelsMap/Levels/Level09 OnMouseDown");
        Play.Input("Canvas/MenuPlay Play");
        Play.Run(8f);
        Relaunch("map", 0);
        // After an hour away and some seconds of play, just under 18000 seconds (five hours)
        // remain. The level entered meanwhile spent none of the two lives.
        Assert.InRange(InitScript.RestLifeTimer3, 17900, 17990);
        Assert.Equal(2, InitScript.Lifes);

        Relaunch("map", 5);
        // Five more hours pass the six-hour end, so unlimited lives switch off and lives are
        // filled to five.
        Assert.Equal(0, InitScript.Instance.LifesUnlimited);
        Assert.Equal(5, InitScript.Lifes);
        Play.NoErrors();
    }

    // The shown unlimited-lives timer counts the time the app spent in the background.
    [Fact]
    public void TimeAwayFromTheAppCountsOnTheShownUnlimitedLivesTimer()
    {
        Start("map", level: 8);
        Play.Input("LevelsMap/Maps/Chest1 OnMouseDown", "Canvas/Claimscreen Claim", "wait 1");
        float left = InitScript.RestLifeTimer3;
        Play.Input("pause");
        // The engine loop does not run during this sleep, so the drop of 2.5 to 5 seconds checked
        // below must come from wall-clock time between pause and resume.
        System.Threading.Thread.Sleep(3000);
        Play.Input("resume");
        Assert.True(Play.Canvas("LifesUnlimited/Image/LifesTimerUnlimited").activeInHierarchy);
        Assert.InRange(left - InitScript.RestLifeTimer3, 2.5f, 5f);
        Play.NoErrors();
    }

    // A crown run's popup opens on the map of a chest level whose chest is already taken.
    [Fact]
    public void TheCrownPopupOpensOnAChestLevelWhoseChestIsTaken()
    {
        // ChestGift 1 marks the level-8 chest as taken; openMenuPlay and crownNumber 2 set up the
        // crown run.
        Start("map", level: 8, more: () => { PlayerPrefs.SetInt("ChestGift", 1); PlayerPrefs.SetInt("openMenuPlay", 1); PlayerPrefs.SetInt("crownNumber", 2); });
        Play.Run(2f);
        Assert.True(On("CrownPopUp"));
        Play.NoErrors();
    }

    static DailyRewardsInterface Wheel => Play.Canvas("DailyRewardsPopup").GetComponent<DailyRewardsInterface>();

    static void Spin(string turn, int seed = 0)
    {
        // Seeding Unity's generator just before the spin makes a given seed land on the same
        // sector every run.
        UnityEngine.Random.InitState(seed);
        Play.Input("Canvas/DailyRewardsPopup " + turn);
        Play.Run(20f);
        Assert.True(Wheel.ClaimButton.activeSelf);
        Play.Input("Canvas/DailyRewardsPopup ClaimAward");
        Play.Run(1.5f);
    }

    static void OpenWheel()
    {
        Start("map", level: 20);
        Play.Input("Canvas/DailyRewardsMap DailyRewardPopup");
        Assert.True(Wheel.FreeTurnButton.activeSelf);
    }

    [Fact]
    public void TheDailyWheelGivesAFreeSpinThenAnAdSpinAndAgainTheNextDay()
    {
        OpenWheel();
        Spin("TurnWheelForFree", 5);
        // Seed 5's free spin pays 6 gems on top of the 100.
        Assert.Equal(106, Pref("Gems"));
        Assert.Contains("to claim your reward", Wheel.txtTimeDue.text);
        Assert.True(Wheel.AdsTurnButton.activeSelf);
        Spin("TurnWheelForAds");
        Assert.True(Wheel.TomorrowCome.activeSelf);

        // The next day's spins open at 00:59: a claim 25 hours ago is a day back at any hour.
        PlayerPrefs.SetString("LastRewardTime", DateTime.Now.AddHours(-25).ToString());
        Play.Input("Canvas/DailyRewardsPopup CloseMenu");
        Play.Input("Canvas/DailyRewardsMap DailyRewardPopup");
        Assert.True(Wheel.FreeTurnButton.activeSelf);
        // Opened a day later, the free spin returns and the count of ad spins is back to 0.
        Assert.Equal(0, Pref("AdsDailyReward"));
        Play.NoErrors();
    }

    [Fact]
    public void TheWheelsLastSectorGivesItsPrize()
    {
        OpenWheel();
        Spin("TurnWheelForFree", 14);
        // Adding 360.1 before the modulo keeps the value positive and puts angles within 0.1 of
        // 300 in range. For example, 299.95 gives 0.05 and 300.05 gives 0.15.
        Assert.InRange((Wheel.Circle.transform.eulerAngles.z - 300 + 360.1f) % 360, 0, 0.2f);
        Assert.Equal(1, Pref("FireBallBoost"));
        Play.NoErrors();
    }

    // The video covers the screen: its return button, shown after 6 s, takes no tap until the video
    // ends and pays its one spin.
    [Fact]
    public void OneVideoPaysOneAdSpinAndASecondOnTheSameDayIsRefused()
    {
        OpenWheel();
        Spin("TurnWheelForFree");
        Play.Input("Canvas/DailyRewardsPopup TurnWheelForAds", "wait 7");
        Assert.StartsWith("covered", Play.Output("Canvas/DailyRewardsPopup ReturnButton"));
        Play.Input("wait 13", "Canvas/DailyRewardsPopup ClaimAward", "wait 6");
        Assert.False(Wheel.AdsTurnButton.activeSelf || Wheel.ReturnAdsButton.activeSelf);
        // After the video, AdsDailyReward reads 2, and both the ad spin button and its return
        // button are hidden, so a second ad spin is refused.
        Assert.Equal(2, Pref("AdsDailyReward"));
        Play.NoErrors();
    }
}
