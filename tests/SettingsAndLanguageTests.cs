/*
 * Drives the game through its settings menu, social links, language choice and reminder
 * scheduling, then checks saved PlayerPrefs, visible canvas objects, audio volumes, opened pages
 * and NotificationManager's pending reminders. Each test begins with Play.Start, whose callback
 * seeds PlayerPrefs, then alternates Play.Input commands with Play.Run waits before asserting. The
 * small helpers only read state: a pending reminder by id, its hours until due, a canvas object's
 * own active flag, an AudioSource volume. GameOver and UnlimitedLives are shared setups that
 * several reminder tests reuse to produce the life reminder (id 1) and the unlimited-lives
 * reminder (id 4).
 */
using System;
using System.Linq;
using Assets.Plugins.SmartLevelsMap.Scripts;
using InitScriptName;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SettingsAndLanguageTests
{
    /// <summary>
    /// SingleOrDefault gives null when no reminder has this id, which the cancel and
    /// not-yet-reached checks rely on; two reminders with one id would throw, so every lookup also
    /// asserts there is no duplicate.
    /// </summary>
    static NotificationManager.Scheduled Reminder(int id) => NotificationManager.Pending.SingleOrDefault(s => s.Id == id);
    /// <summary>
    /// Negative once the due time has passed, and throws when no reminder has this id. Example: a
    /// reminder due 15 minutes from now gives 0.25.
    /// </summary>
    static double HoursLeft(int id) => (Reminder(id).Due - DateTime.Now).TotalHours;
    /// <summary>
    /// Paths here leave out the leading "Canvas/" that the Input commands use. activeSelf is the
    /// object's own flag, so a child can read true while a parent is hidden.
    /// </summary>
    static bool Shown(string path) => Play.Canvas(path).activeSelf;
    /// <summary>
    /// GameObject.Find returns null for a missing or inactive object, so reading the volume then
    /// throws and fails the test.
    /// </summary>
    static float Volume(string path) => GameObject.Find(path).GetComponent<AudioSource>().volume;

    /// <summary>
    /// LoadScene takes effect on the next frame, so the run afterwards lets the new scene start
    /// before anything is checked.
    /// </summary>
    static void Load(string scene, float seconds = 1f)
    {
        SceneManager.LoadScene(scene);
        Play.Run(seconds);
    }

    /// <summary>
    /// The first test expects this settings button to be hidden once the menu opens.
    /// </summary>
    static void OpenSettings()
    {
        Play.Input("click Canvas/Settings");
        Play.Run(0.5f);
    }

    /// <summary>
    /// Mutes both channels, then restarts with only the saved Launched, Sound and Music values.
    /// This shows the mute survives a restart, reaches the game scene, and can be undone from the
    /// map.
    /// </summary>
    [Fact]
    public void SoundAndMusicOffAreSavedMutedMarkedAndKeptOnTheNextStart()
    {
        Play.Start("map", () => PlayerPrefs.SetString("playfabid", "P7"));
        Play.Run(1f);
        OpenSettings();
        Assert.False(Shown("Settings"));
        Play.Input("click Canvas/MenuSettings/SettingsContent/SupportButton");
        // The expected text is built from Application.version, and the id is the one seeded at the
        // start.
        Assert.Equal("active\n  Version: V " + Application.version + "\n  PlayfabId: User Id :  P7\n", Play.Output("show Canvas/MenuSettings/SettingsContent/Support"));
        // Each command names an object path and then a method; each call toggles one channel.
        Play.Input("Canvas/MenuSettings/SettingsContent/SoundOff SoundOff");
        Play.Input("Canvas/MenuSettings/SettingsContent/MusicOff MusicOff");
        Play.Run(0.5f);
        // Volumes cannot be negative, so a sum of zero means both sources are silent.
        Assert.Equal(0f, Volume("SoundBase") + Volume("Music(Clone)"));
        Assert.True(Shown("MenuSettings/SettingsContent/SoundOff/Off") && Shown("MenuSettings/SettingsContent/MusicOff/Offs"));
        Play.Input("click Canvas/MenuSettings/CloseButton");
        Play.Run(1.5f);
        Assert.True(Shown("Settings") && !Shown("MenuSettings"));

        // The values are read before the next Play.Start so they can be written back into it. The
        // expected 1, 0, 0 means launched, sound off, music off.
        var saved = new[] { "Launched", "Sound", "Music" }.Select(k => (k, PlayerPrefs.GetInt(k))).ToArray();
        Assert.Equal(new[] { 1, 0, 0 }, saved.Select(s => s.Item2));
        Play.Start("map", () => { foreach (var (k, v) in saved) PlayerPrefs.SetInt(k, v); });
        Play.Run(1f);
        Assert.Equal(0f, Volume("SoundBase") + Volume("Music(Clone)"));
        Load("game", 2f);
        // Find ignores inactive objects, so with sound off the effects object must be absent or
        // inactive.
        Assert.Null(GameObject.Find("Sound/Effects"));
        Assert.False(GameObject.Find("Music").GetComponent<firesound>().fire.activeSelf);
        Assert.Equal(0f, Volume("SoundBase"));
        Load("map");
        OpenSettings();
        Assert.True(Shown("MenuSettings/SettingsContent/SoundOff/Off") && Shown("MenuSettings/SettingsContent/MusicOff/Offs"));
        // A third toggle turns music back on, flips the saved key to 1 and clears the Off mark.
        Play.Input("Canvas/MenuSettings/SettingsContent/MusicOff MusicOff");
        Assert.Equal(1, PlayerPrefs.GetInt("Music"));
        Assert.True(Volume("Music(Clone)") > 0 && !Shown("MenuSettings/SettingsContent/MusicOff/Offs"));
        Play.NoErrors();
    }

    /// <summary>
    /// Each opened URL is matched against the expected pages in order, so an extra, missing or
    /// reordered page fails the test.
    /// </summary>
    [Fact]
    public void TheLinksAndTheCrossPromoOpenTheirPages()
    {
        Play.Start("map");
        Play.Run(1f);
        Play.Input("FaceMedia OnMouseDown");
        // This tap comes before the drag, so it must open nothing; otherwise the six-page sequence
        // below would not match.
        Play.Input("LikeButton OnMouseDown");
        // The signs at the map's top take taps once the map is dragged up to them.
        Play.Input(Enumerable.Repeat("drag 0 6 0 -6", 25).ToArray());
        Play.Input("LikeButton OnMouseDown", "LikeButtonIns OnMouseDown", "LikeButtonTwitter OnMouseDown");
        Play.Input("Canvas/CrossPromoButton CrossPromoButton");
        Play.Input("Canvas/CrossPromo OpenCross BubblePopland");
        Play.Input("Canvas/CrossPromo GoToLink");
        Play.Input("Canvas/CrossPromoButton OnRateFeedBack");
        var pages = new[] { "social.example/bubblegame", "facebook.com/examplegamepage", "instagram.com/examplegamepage", "twitter.com/examplegamepage", "promo.example/", "zendesk.com" };
        // Each URL maps to the first expected fragment it contains, or to null. Sequence equality
        // then checks count and order together.
        Assert.Equal(pages, Application.OpenedURLs.Select(url => pages.FirstOrDefault(url.Contains)));
        Play.NoErrors();
    }

    [Fact]
    public void TheChosenLanguageShowsItsLogoBannersTextsAndPhrases()
    {
        // A last opened level of 8 makes Level08 tappable for the boost shop check.
        Play.Start("map", () => PlayerPrefs.SetInt("lastOpenedLevel", 8));
        Play.Input("gui Change Language ()");
        Play.Input("gui TURKISH");
        Play.Input("LevelsMap/Levels/Level08 OnMouseDown", "Canvas/MenuPlay/Image/Boosters/AimBoost BuyBoost");
        Assert.Contains("header: KESKİN NİŞAN ÇİZGİSİ", Play.Output("show Canvas/BoostShopSingle"));

        Load("menu");
        Assert.True(Shown("Logo/LogoOrg") && Shown("Intro/IntroImage_Turkish") && !Shown("Intro/IntroImage_English"));
        // The choice is stored under "language"; the reminder tests set a different key,
        // "GameLanguage", to get Turkish texts.
        Assert.Equal("Turkish", PlayerPrefs.GetString("language"));
        Load("map");
        Assert.True(Shown("ComingSoon/comingSoonObj0") && Shown("FireDouble/double1") && !Shown("ComingSoon/comingSoonObj6"));
        // Unlock dates are kept as strings. Three days and one hour ahead shows as "3 Gün", so the
        // label counts whole days.
        LevelUnlockManager.instance.unlockDates[0] = DateTime.Now.AddDays(3).AddHours(1).ToString();
        Play.Input("LevelsMap/LevelCross OnMouseDown");
        Play.Run(0.1f);
        Assert.Equal("3 Gün", LevelUnlockManager.instance.newLevels.text);

        // OpenLevel chooses the level the game scene loads; level 12 shows the tutorial.
        PlayerPrefs.SetInt("OpenLevel", 12);
        Load("game");
        Play.Input("Canvas/PreTutorial Stop");
        Play.Run(0.1f);
        Assert.StartsWith("Aynı renkte", Play.Canvas("Tutorial").GetComponent<Tutorial>().label.text);
        Assert.False(Shown("Tutorial"));
        Play.NoErrors();
    }

    // Level 90, one move: two green shots leave the moves spent.
    static void GameOver(Action prefs)
    {
        Play.Pair();
        Play.Level(90, prefs);
        Play.Shoot(BallColor.green);
        Play.Shoot(BallColor.green);
        Play.Run(1f);
        // Closing the pre-game-over menu leads on to MenuGameOver, which callers check next.
        Play.Input("Canvas/MenuPreGameOver CloseMenu");
    }

    // The chest after level 8 claimed: 6 hours of unlimited lives.
    static void UnlimitedLives()
    {
        // Every caller first seeds lastOpenedLevel 8, which reaches the chest.
        Play.Run(1f);
        Play.Input("LevelsMap/Maps/Chest1 OnMouseDown");
        Play.Input("Canvas/Claimscreen Claim");
        Play.Run(0.1f);
    }

    /// <summary>
    /// Checks three reminders. A game over with no lives schedules the life reminder in about 15
    /// minutes. Claiming the chest's unlimited lives schedules a reminder one hour before they end.
    /// Buying the exclusive pack cancels that end reminder.
    /// </summary>
    [Fact]
    public void RemindersComeForALifeBackAndTheEndOfUnlimitedLivesABuyCancelsOneAndThePushStartSendsItsTag()
    {
        // Resetting OneSignal means the app id and tag checks see only this start.
        OneSignal.Reset();
        Play.Start("menu");
        Play.Run(1f);
        Assert.Equal("YOUR_ONESIGNAL_APP_ID", OneSignal.AppId);
        Assert.Equal(Application.version, OneSignal.Tags["TesterKey"]);

        // With no lives left, the game over schedules reminder 1; "GameLanguage" Turkish picks its
        // Turkish text.
        GameOver(() => { PlayerPrefs.SetInt("Lifes", 0); PlayerPrefs.SetString("GameLanguage", "Turkish"); });
        Assert.True(Shown("MenuGameOver"));
        Assert.Equal("Yeni bir can geldi.", Reminder(1).Notification.Title);
        // 0.24 to 0.25 hours is 14.4 to 15 minutes after the game over.
        Assert.InRange(HoursLeft(1), 0.24, 0.25);

        Play.Start("map", () => { PlayerPrefs.SetString("GameLanguage", "Turkish"); PlayerPrefs.SetInt("lastOpenedLevel", 8); });
        UnlimitedLives();
        Load("map");
        Assert.Equal("Sınırsız canla oynamak için son 1 saat!", Reminder(4).Notification.Body);
        // The chest gives 6 hours, so a reminder 5 hours out falls one hour before the end,
        // matching its text.
        Assert.InRange(HoursLeft(4), 4.99, 5);
        Play.Input("Notifications PushAdd");
        Assert.Equal("Yeni bir can geldi.", Reminder(1).Notification.Title);
        // Converted to minutes: PushAdd reschedules reminder 1 for about one minute from now.
        Assert.InRange(HoursLeft(1) * 60, 0.99, 1);
        Play.Input("Canvas BuyConsumable 304_exclusive");
        Purchaser.THIS.successPurchase("304_exclusive");
        Assert.Null(Reminder(4));
        // RestLifeTimer3 is in seconds; the range allows up to ten seconds of play below 14 hours.
        Assert.InRange(InitScript.RestLifeTimer3, 14 * 3600f - 10, 14 * 3600f);
        Play.NoErrors();
    }

    [Fact]
    public void WithNoLanguageChosenTheScenesOwnLogoImagesBannerAndReminderTextsStay()
    {
        Play.Start("menu", () => PlayerPrefs.SetInt("lastOpenedLevel", 8));
        Play.Run(1f);
        Assert.True(Shown("Logo/LogoOrg") && !Shown("Logo/LogoJap") && Shown("Intro/IntroImage_English") && !Shown("Intro/IntroImage_Turkish"));
        // No language was ever chosen, so every default asset and English text below comes from
        // the scene itself.
        Assert.False(PlayerPrefs.HasKey("language"));
        Load("map");
        Assert.True(Shown("ComingSoon/comingSoonObj6"));
        UnlimitedLives();
        Load("map");
        Assert.Equal("Last hour of unlimited lives!", Reminder(4).Notification.Body);
        GameOver(() => PlayerPrefs.SetInt("Lifes", 0));
        Assert.Equal("A new life", Reminder(1).Notification.Title);
        Play.NoErrors();
    }

    [Fact]
    public void AReminderCancelledBeforeItIsDueLeavesNothingPendingAndCanBeScheduledAgain()
    {
        Play.Start("map", () => PlayerPrefs.SetInt("lastOpenedLevel", 40));
        Play.Run(1f);
        // At level 40 the reward game's reminder 3 is due 24 hours out.
        Assert.InRange(HoursLeft(3), 23.99, 24);
        Play.Input("Notifications rewardGameNot_cancel");
        Assert.Null(Reminder(3));
        // Cancelling also resets the rewardNot flag to 0.
        Assert.Equal(0, PlayerPrefs.GetInt("rewardNot"));
        Load("map");
        // With the flag cleared, the next map load schedules reminder 3 again.
        Assert.NotNull(Reminder(3));
        Play.NoErrors();
    }

    // A start before the reward game's level leaves its reminder for the start that reaches it.
    [Fact]
    public void TheRewardGameReminderComesOnceItsLevelIsReached()
    {
        Play.Start("map", () => PlayerPrefs.SetInt("lastOpenedLevel", 39));
        Play.Run(1f);
        // Level 39 is one short of the reward game, so no reminder 3 exists yet.
        Assert.Null(Reminder(3));
        Play.Relaunch("map", () => PlayerPrefs.SetInt("lastOpenedLevel", 40));
        Play.Run(1f);
        Assert.InRange(HoursLeft(3), 23.99, 24);
        Play.NoErrors();
    }

    [Fact]
    public void TheSameReminderIsNotScheduledTwice()
    {
        Play.Start("map", () => PlayerPrefs.SetInt("lastOpenedLevel", 8));
        UnlimitedLives();
        Load("map");
        var due = NotificationManager.Pending.Select(s => s.Due).ToList();
        // At level 8 only the unlimited-lives reminder is pending, because the reward game's level
        // is not reached.
        Assert.Single(due);
        Load("map");
        // A second load leaves the same due times, so the existing reminder is neither duplicated
        // nor moved.
        Assert.Equal(due, NotificationManager.Pending.Select(s => s.Due));
        // UnlimitedLifeTime_Not holds 5 once its reminder is scheduled; rewardNot stays 0 below
        // level 40.
        Assert.Equal(new[] { 5, 0 }, new[] { PlayerPrefs.GetInt("UnlimitedLifeTime_Not"), PlayerPrefs.GetInt("rewardNot") });
        Play.NoErrors();
    }
}
