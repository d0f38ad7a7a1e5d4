/*
 * Drives the map, second map, reward-game map and game scenes to check saved progress. It covers
 * stars and locks on the level map, dated stage unlocks, chests and their gifts, cross-promotion
 * buttons, the timed reward game, the back key, quitting a level and best scores. The Start helper
 * layers each test's saved values over a returning player's defaults before the scene loads, then
 * runs one second. Dates are written relative to DateTime.Now, and two tests sleep in real time so
 * that a countdown compared with the clock passes its date.
 */
using System;
using System.Linq;
using InitScriptName;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ProgressTests
{
    // Saved values "key=value;...", on top of a player who has started before.
    static void Start(string scene, string prefs = "")
    {
        Play.Start(scene, () =>
        {
            // The base values come first, so a test's own entry for the same key is set later and
            // wins, as BoostTutorial=2 does below. RemoveEmptyEntries drops the empty piece left
            // when no extra values are given.
            foreach (string pair in ("Launched=1;Lifes=5;Session=2;GameLanguage=English;BoostTutorial=4;" + prefs).Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] p = pair.Split('=');
                // A value that parses as an int is saved as an int, anything else as a string:
                // Gems=100 goes through SetInt, while GameLanguage=English and a date go through
                // SetString.
                if (int.TryParse(p[1], out int i)) PlayerPrefs.SetInt(p[0], i); else PlayerPrefs.SetString(p[0], p[1]);
            }
        });
        Play.Run(1f);
    }

    /// <summary>
    /// Level buttons are named with at least two digits: 4 gives Level04, 44 gives Level44 and 1002
    /// gives Level1002.
    /// </summary>
    static Transform Level(int n) => GameObject.Find("LevelsMap/Levels").transform.Find("Level" + (n <= 9 ? "0" : "") + n);
    static bool Star(int level, int star) => Level(level).Find("Star" + star).gameObject.activeSelf;
    static void Tap(string path) => Play.Input(path + " OnMouseDown");
    static bool On(string path) => Play.Canvas(path).activeSelf;
    static string Text(string path) => Play.Canvas(path).GetComponent<Text>().text;
    static int Pref(string key) => PlayerPrefs.GetInt(key);
    static string Scene => SceneManager.GetActiveScene().name;

    [Fact]
    public void TheMapShowsSavedStarsOpensTheNextLevelAndKeepsLaterOnesLocked()
    {
        Start("map", "lastOpenedLevel=3;Level.001.StarsCount=3;Level.002.StarsCount=2;Level.003.StarsCount=1;openMenuPlay=1");
        // Each level shows as many stars as its saved count, and level 4, the next to play, shows
        // none.
        Assert.True(Star(1, 3) && Star(2, 2) && !Star(2, 3) && Star(3, 1) && !Star(3, 2) && !Star(4, 1));
        Assert.Equal("4", Level(4).Find("Number").GetComponent<TextMesh>().text);
        Play.Run(3f);
        Vector3 next = Level(4).Find("PathPivot").position;
        Assert.Equal(next, GameObject.Find("Character1").transform.position);
        Assert.Equal(next.y, Camera.main.transform.position.y);
        Tap("LevelsMap/Levels/Level06");
        Assert.False(On("MenuPlay"));
        Tap("LevelsMap/Levels/Level04");
        Assert.True(On("MenuPlay"));
        Assert.Equal(4, Pref("OpenLevel"));
        Play.NoErrors();
    }

    [Fact]
    public void TheSecondMapServesTheLevelsFromOneThousand()
    {
        // A last opened level past one thousand makes the main Play button load map2 instead of
        // map.
        Start("menu", "lastOpenedLevel=1001");
        Play.Input("Canvas/PlayMain Play");
        Play.Run(3f);
        Assert.Equal("map2", Scene);
        Tap("LevelsMap/Levels/Level1004");
        Assert.False(On("MenuPlay"));
        Tap("LevelsMap/Levels/Level1002");
        Assert.Equal(1002, Pref("OpenLevel"));
        Assert.Equal(Level(1002).position.y, Camera.main.transform.position.y);
        // Dragged down past its first level, the map gives way to the first map.
        Play.Input("drag 0 -6 0 6");
        Play.Run(0.2f);
        Assert.Equal("map", Scene);
        Play.NoErrors();
    }

    [Fact]
    public void AStageOpensWhenItsDateHasPassedAndCountsDownBeforeIt()
    {
        Start("map", "lastOpenedLevel=4");
        var unlock = LevelUnlockManager.instance;
        unlock.level = new[] { 4, 8, 12 };
        // There are two dates for three listed levels: the first has passed, and the second is
        // five hours and a minute ahead.
        unlock.unlockDates = new[] { DateTime.Now.AddSeconds(-5).ToString(), DateTime.Now.AddHours(5).AddMinutes(1).ToString() };
        Tap("LevelsMap/Levels/Level05");
        Assert.False(On("MenuPlay"));
        Tap("LevelsMap/LevelCross");
        // Tapping the cross with the first date passed saves UnlockStage43 as 1 and shows the
        // unlock popup; level 5 then opens MenuPlay.
        Assert.Equal(1, Pref("UnlockStage43"));
        Assert.True(unlock.popup.activeSelf);
        Play.Input("key Escape");
        Tap("LevelsMap/Levels/Level05");
        Assert.True(On("MenuPlay"));
        Play.Input("key Escape");
        Tap("LevelsMap/LevelCross");
        Play.Run(0.5f);
        // A date five hours and a minute away shows as 5 Hours, with 0 of 24 stars collected.
        Assert.Equal("5 Hours", Text("NewLevels2/Image/Timer"));
        Assert.Equal("0/24", Text("NewLevels2/TotalStarCount"));
        // The countdown reaching its date opens the stage.
        Play.Input("key Escape");
        unlock.unlockDates[1] = DateTime.Now.AddSeconds(1.5).ToString();
        Tap("LevelsMap/LevelCross");
        Play.Run(0.1f);
        Assert.StartsWith("00:00:0", Text("NewLevels2/Image/Timer"));
        // The unlock date is compared with the wall clock, so real time must pass it. The
        // following two seconds of loop then open the stage, saving 2.
        System.Threading.Thread.Sleep(1600);
        Play.Run(2f);
        Assert.Equal(2, Pref("UnlockStage43"));
        Play.NoErrors();
    }

    [Fact]
    public void AChestBeforeItsLevelShowsItsGiftAndAfterItGrantsItOnce()
    {
        Start("map", "lastOpenedLevel=5");
        Tap("LevelsMap/Maps/Chest1");
        Assert.True(On("ChestGift") && !On("Claimscreen"));
        // Before level 8 is done, Chest1 only shows its 6 hrs gift and the level needed. Chest23,
        // with 22 chests already taken, shows +2 for level 690.
        Assert.EndsWith("Text: 6 hrs\n  Label: To take your gift, complete level 8.\n", Play.Output("show Canvas/ChestGift"));
        Start("map", "lastOpenedLevel=686;ChestGift=22");
        Tap("LevelsMap/Maps/Chest23");
        Assert.EndsWith("Text: +2\n  Label: To take your gift, complete level 690.\n", Play.Output("show Canvas/ChestGift"));
        Start("map", "lastOpenedLevel=8");
        // Level 9 under the chest takes no tap until the chest is claimed.
        Tap("LevelsMap/Levels/Level09");
        Assert.False(On("MenuPlay"));
        Tap("LevelsMap/Maps/Chest1");
        Play.Input("Canvas/Claimscreen Claim");
        // After two Claim presses, six hours of unlimited lives are saved and ChestGift counts one
        // chest taken.
        Play.Input("Canvas/Claimscreen Claim");
        Assert.Equal(1, Pref("LifesUnlimited"));
        Assert.Equal(6, Pref("UnlimitedLifeTime"));
        Assert.Equal(1, Pref("ChestGift"));
        Play.Run(2f);
        Assert.True(On("MenuPlay"));
        SceneManager.LoadScene("map");
        Play.Run(1f);
        Assert.Null(GameObject.Find("LevelsMap/Maps/Chest1"));
        Play.NoErrors();
    }

    [Fact]
    public void AVideoDoublesAChestsClaim()
    {
        // ChestGift=1 marks the first chest as taken, so Chest2 is the one to claim. Watching the
        // 19-second video leaves 2 colour balls saved.
        Start("map", "lastOpenedLevel=15;ChestGift=1");
        Tap("LevelsMap/Maps/Chest2");
        Play.Input("Canvas/Claimscreen RewardedShow");
        Play.Run(19f);
        Assert.Equal(2, Pref("ColorBallBoost"));
        Assert.False(On("Claimscreen"));
        Play.NoErrors();
    }

    [Fact]
    public void TheCrossPromosShowTheirGameAndOpenItsPage()
    {
        Start("map", "lastOpenedLevel=30");
        // From level 30 on, each start of the map shows its Cross2 button on a coin toss.
        for (int i = 0; i < 10 && !On("Cross2"); i++)
        {
            Play.Relaunch("map");
            Play.Run(1f);
        }
        Play.Input("Canvas/Cross2 CrossPromoButtonNew");
        Assert.True(On("CrossMenuComplete4"));
        Play.Input("Canvas/CrossPromoButton CrossPromoButton");
        foreach (string game in new[] { "GummyDash", "BubbleFriends", "Solitaire" })
            Play.Input("Canvas/CrossPromo OpenCross " + game, "Canvas/CrossPromo GoToLink");
        Assert.Equal(new[] { "gummydash", "bubblefriends", "solitaire" }, Application.OpenedURLs.Select(url => url.Split('/')[3].Split('?')[0]));
        Play.NoErrors();
        // A level's settings panel shows its cross 1.2 s after it opens.
        Play.Level(20);
        Play.Input("click Canvas/Settings");
        Play.Run(1.5f);
        Assert.True(On("MenuSettings/Cross") && On("MenuSettings/androidCross"));
        Play.NoErrors();
    }

    [Fact]
    public void TheRewardGameOpensAtItsLevelAndKeepsItsStarsApart()
    {
        Start("map", "lastOpenedLevel=40;OpenLevel=41;BoostTutorial=2");
        Assert.Equal(1, Pref("RG_number"));
        Play.Input("Canvas/RewardGame/RewardGame OpenRewardGame");
        Assert.True(On("RewardPopup/headText0"));
        Play.Input("Canvas/RewardPopup GotoRewardGame");
        Play.Run(9f);
        Assert.Equal("mapReward", Scene);
        Assert.Equal("Game 1", Text("MenuPlay/Image/rewardname"));
        Play.Input("Canvas/MenuPlay Play");
        Play.Run(9f);
        Play.Shoot(BallColor.red);
        Play.Run(2f);
        Play.Input("Canvas/MenuComplete CloseMenuComplete");
        Play.Run(3f);
        Assert.Equal("mapReward", Scene);
        Assert.True(Star(1, 1));
        // The won reward level shows its star on the reward map, but the main map's level 1 stars
        // and last opened level are untouched, because reward progress is saved under its own
        // keys.
        Assert.Equal(0, Pref("Level.001.StarsCount"));
        Assert.Equal(1, Pref("lastOpenedLevel_rewarded"));
        Assert.Equal(40, Pref("lastOpenedLevel"));
        Play.NoErrors();
    }

    [Fact]
    public void AfterTheTenthRewardLevelTheStepsGiftsAreGrantedAndTheEventEnds()
    {
        Start("mapReward", "RewadLevels=5;RG_number=3;lastOpenedLevel=170;lastOpenedLevel_rewarded=10;R_Level.010.StarsCount=2");
        Play.Run(1f);
        // With ten reward levels done, the steps' gifts show, 12 hrs among them, and two Claim
        // presses grant 12 hours of unlimited lives and a fire ball.
        Assert.Equal("12 hrs", Text("RewardMenuGift/rewardgift11/etiket/Text"));
        Assert.True(On("RewardMenuGift/rewardgift23"));
        Play.Input("Canvas/RewardMenuGift Claim");
        Play.Input("Canvas/RewardMenuGift Claim");
        Assert.Equal(12, Pref("UnlimitedLifeTime"));
        Assert.Equal(1, Pref("FireBallBoost"));
        Play.Run(5f);
        Assert.Equal("map", Scene);
        // The event ends by moving on to reward game 4, clearing the tenth level's stars and
        // returning to the map.
        Assert.Equal(4, Pref("RG_number"));
        Assert.Equal(0, Pref("R_Level.010.StarsCount"));
        Play.NoErrors();
    }

    /// <summary>
    /// 37 hours away is past the 36-hour limit: the game moves from 1 to 2, its button hides and
    /// all ten stars reset to 0. At 35 hours, game 1 stays open with its stars.
    /// </summary>
    [Theory, InlineData(37, 2, 0), InlineData(35, 1, 3)]
    public void TheRewardGameClosesAfter36HoursAndResetsAllTenOfItsStars(int hoursAgo, int game, int stars)
    {
        string levels = "";
        // {0:000} pads the level number to three digits, so 1 becomes R_Level.001.StarsCount.
        for (int i = 1; i <= 10; i++) levels += string.Format(";R_Level.{0:000}.StarsCount=3", i);
        Start("map", "lastOpenedLevel=41;RG_number=1;DateOfExit4=" + DateTime.Now.AddHours(-hoursAgo) + levels);
        Assert.Equal(game, Pref("RG_number"));
        Assert.Equal(game == 1, On("RewardGame"));
        for (int i = 1; i <= 10; i++) Assert.Equal(stars, Pref(string.Format("R_Level.{0:000}.StarsCount", i)));
        Play.NoErrors();
    }

    [Fact]
    public void TheRewardGamesTimeLeftStaysAfterAQuitAndARestart()
    {
        Start("map", "lastOpenedLevel=41;RG_number=1;DateOfExit4=" + DateTime.Now.AddHours(-35));
        Play.Relaunch("map");
        Play.Run(1f);
        Assert.Equal(1, Pref("RG_number"));
        // With 35 of 36 hours used, just under an hour is left, so the timer reads 00:59: after
        // the quit and restart.
        Assert.StartsWith("00:59:", Text("RewardGame/RewardGame/time/Timer"));
        Play.NoErrors();
    }

    [Fact]
    public void BackClosesTheOpenPopupOrElseOpensExit()
    {
        Start("map", "lastOpenedLevel=3");
        Tap("LevelsMap/Levels/Level04");
        // Each Escape closes the top panel: first the single-boost shop, then MenuPlay. With
        // nothing open it opens Exit, and the next Escape closes it.
        Play.Input("Canvas/MenuPlay/Image/Boosters/AimBoost BuyBoost", "key Escape");
        Assert.True(On("MenuPlay") && !On("BoostShopSingle"));
        Play.Input("key Escape");
        Assert.False(On("MenuPlay") || On("Exit"));
        Play.Input("key Escape");
        Assert.Equal("active\n", Play.Output("show Canvas/Exit/Image/Reward"));
        Play.Input("key Escape");
        Assert.False(On("Exit"));
        Play.NoErrors();
    }

    [Theory, InlineData(false, 4), InlineData(true, 5)]
    public void QuittingALevelCostsALifeUnlessLivesAreUnlimited(bool unlimited, int lives)
    {
        Start("map", "lastOpenedLevel=8");
        if (unlimited) Play.Input("LevelsMap/Maps/Chest1 OnMouseDown", "Canvas/Claimscreen Claim");
        Tap("LevelsMap/Levels/Level08");
        Play.Input("Canvas/MenuPlay Play");
        Play.Run(3f);
        Play.Input("Canvas/Settings Quit");
        // The quit panel shows text1 when lives are unlimited and text0 otherwise; quitting costs
        // a life only in the second case.
        Assert.True(On("Quit/text" + (unlimited ? 1 : 0)));
        Play.Input("Canvas/Quit Exit");
        Play.Run(3f);
        Assert.Equal("map", Scene);
        Assert.Equal(lives, Pref("Lifes"));
        Play.NoErrors();
    }

    [Fact]
    public void AReplayedLevelPaysNoStarsItWasPaidBefore()
    {
        Start("map", "lastOpenedLevel=44;Level.044.StarsCount=3;Gems=100");
        Tap("LevelsMap/Levels/Level44");
        Play.Input("Canvas/MenuPlay Play");
        Play.Run(7f);
        Play.Shoot(BallColor.violet); // level 44: violet, with a gap up its middle
        Play.Run(2f);
        Assert.True(On("MenuComplete"));
        // Level 44 already has all three stars saved, so winning it again pays no gems.
        Assert.Equal(100, Pref("Gems"));
        Play.NoErrors();
    }

    [Fact]
    public void AWonLevelsBestScoreShowsOnItsMenuCompleteAndMenuPlay()
    {
        Start("game", "OpenLevel=44;lastOpenedLevel=43");
        Play.Run(6f);
        Play.Shoot(BallColor.violet);
        Play.Run(2f);
        // The best score saved as Score44 must be nonzero. It must match both the complete panel
        // and, after Next and Escape, level 44's MenuPlay leaderboard.
        string best = Pref("Score44").ToString();
        Assert.NotEqual("0", best);
        Assert.Equal(best, Text("MenuComplete/Leadboardoffline/Slot/Score"));
        Play.Input("Canvas/MenuComplete Next");
        Play.Run(6f);
        Assert.True(On("MenuPlay"));
        Assert.Equal(45, Pref("OpenLevel"));
        Play.Input("key Escape");
        Tap("LevelsMap/Levels/Level44");
        Assert.Contains("Score: " + best, Play.Output("show Canvas/MenuPlay/Leadboardoffline"));
        Play.NoErrors();
    }
}
