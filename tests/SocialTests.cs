/*
 * Covers Facebook login, friends' life requests and the PlayFab cloud save. Each start writes a
 * Facebook profile file, and optionally a cloud file, into a new temporary folder, points
 * FB_SETTINGS and PLAYFAB_DATA at them, and starts a scene with seeded PlayerPrefs. Tests press
 * buttons, inject incoming requests with FB.ReceiveRequest, and compare PlayerPrefs, FB.Requests
 * and the cloud JSON read back through Cloud. Dispose clears both variables after each test, so
 * later tests do not read this test's files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SocialTests : IDisposable
{
    // The local player Ann (id 1) with friends Bob (2) and Cid (3); the cloud file is new, or holds
    // Ann's data from another device.
    static void Start(string scene, Action prefs = null, string cloud = null)
    {
        // A new folder per start means a second Start in the same test begins with its own cloud
        // file rather than the first one's.
        string dir = Directory.CreateTempSubdirectory("social").FullName;
        File.WriteAllText(dir + "/fb.json", "{\"id\":\"1\",\"name\":\"Ann Lee\",\"friends\":[{\"id\":\"2\",\"name\":\"Bob\"},{\"id\":\"3\",\"name\":\"Cid\"}]}");
        Environment.SetEnvironmentVariable("FB_SETTINGS", dir + "/fb.json");
        Environment.SetEnvironmentVariable("PLAYFAB_DATA", dir + "/cloud.json");
        // The given text becomes the Data fields of player 1's record. An empty string gives an
        // account with no data; null writes no cloud file at all.
        if (cloud != null) File.WriteAllText(dir + "/cloud.json", "{\"1\":{\"PlayFabId\":\"A1\",\"Data\":{" + cloud + "}}}");
        Play.Start(scene, () =>
        {
            // These defaults are the base of the expected numbers: 100 gems, 2 lives, last level
            // 3, 3 stars on level 1. For example, 100 + 20 + 5 gives 125 after a first map login.
            // prefs runs last, so callers can override any of them.
            PlayerPrefs.SetInt("Launched", 1);
            PlayerPrefs.SetInt("Gems", 100);
            PlayerPrefs.SetInt("Lifes", 2);
            PlayerPrefs.SetInt("lastOpenedLevel", 3);
            PlayerPrefs.SetInt("Level.001.StarsCount", 3);
            PlayerPrefs.SetInt("BoostTutorial", 4);
            prefs?.Invoke();
        });
        Play.Run(1);
    }

    /// <summary>
    /// Calls FaceBookLogin on the given object and waits 4 seconds for the login's follow-up work.
    /// The map uses Canvas/Connect; the menu passes Canvas/Login.
    /// </summary>
    static void Login(string button = "Canvas/Connect")
    {
        Play.Input(button + " FaceBookLogin");
        Play.Run(4);
    }

    /// <summary>
    /// Reads the file PlayFabClientAPI currently uses and returns player 1's Data value.
    /// GetProperty throws KeyNotFoundException for a missing key, which fails the test.
    /// </summary>
    static string Cloud(string key) =>
        JsonDocument.Parse(File.ReadAllText(PlayFab.PlayFabClientAPI.DataPath)).RootElement.GetProperty("1").GetProperty("Data").GetProperty(key).GetString();

    /// <summary>
    /// Empty when there are no messages, as the inbox test expects after the last ask is answered.
    /// </summary>
    static string Badge => Play.Canvas("MessagesHud/_messageCountText").GetComponent<Text>().text;

    /// <summary>
    /// Gives the first LifeRequestData under the list, or null when the list is empty.
    /// </summary>
    static LifeRequestData Row(string list) => Play.Canvas(list).GetComponentInChildren<LifeRequestData>();

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("FB_SETTINGS", null);
        Environment.SetEnvironmentVariable("PLAYFAB_DATA", null);
    }

    [Fact]
    public void LoginOnTheMapGivesTheGiftOnceShowsNameAndPictureMakesTheAccountAndIsKeptUntilLogout()
    {
        Start("map");
        Login();
        Play.Run(2);
        Assert.Equal("map", SceneManager.GetActiveScene().name);
        Assert.Equal(100 + 20 + 5, PlayerPrefs.GetInt("Gems")); // the login gift and the new account's gems
        // The new account raises lives from the seeded 2 to 5.
        Assert.Equal(5, PlayerPrefs.GetInt("Lifes"));
        Assert.Equal(NetworkManager.UserID, PlayerPrefs.GetString("playfabid"));
        Assert.Equal("Ann", Cloud("DisplayName"));
        Assert.Equal("125", Cloud("Gems"));
        Assert.Equal("3", Cloud("lastOpenedLevel"));
        Assert.Equal("3", Cloud("Level.001.StarsCount"));
        var avatar = Play.Canvas("Avatar").GetComponent<PlayerAvatar>();
        // The avatar texture is named after the Facebook id, so "1" shows it is the player's own
        // picture.
        Assert.Equal("1", avatar.image.sprite.texture.name);

        Login();
        // A second login gives no second gift: gems stay at 125.
        Assert.Equal(125, PlayerPrefs.GetInt("Gems"));
        foreach (bool kept in new[] { true, false }) // the login is kept across starts until logout
        {
            Play.Relaunch("menu");
            Play.Input("wait 1", "Canvas/PlayMain Play", "wait 6", "Canvas/MessagesHud OnFacebookMessagesButtonClicked");
            // In the first round the login survives the relaunch and the messages dialog opens.
            // After the logout it does not.
            Assert.Equal(kept, Play.Canvas("MessagesDialog").activeSelf);
            Play.Input("Canvas/Logout FaceBookLogout");
            Assert.False(FB.IsLoggedIn);
            Assert.False(NetworkManager.THIS.IsLoggedIn);
        }
        Play.NoErrors();
    }

    [Fact]
    public void FriendsAreAskedForLivesAndTheInboxAcceptsAGiftAndSendsALife()
    {
        // A player whose new account brings no lives (FirstPlay3 taken), with none left: Play opens the life shop.
        Start("map", () => { PlayerPrefs.SetInt("FirstPlay3", 5); PlayerPrefs.SetInt("Lifes", 0); });
        Login();
        Play.Input("LevelsMap/Levels/Level04 OnMouseDown", "Canvas/MenuPlay Play", "click Canvas/LiveShop/Image/AskForLives");
        Play.Run(0.5f);
        // Cid's row alone asks Cid; the "all" toggle then asks the friend left.
        string[] Asked() => FB.Requests.Where(r => r.FromId == "1" && r.Message == MessageTypes.REQUEST_LIFE_MESSAGE).Select(r => r.ToId).ToArray();
        // "#2" picks the second friend row, which is friend 3.
        Play.Input("click Canvas/AskForLives/_askForParent/FriendRow(Clone)#2", "Canvas/AskForLives OnSendClicked");
        Play.Run(0.5f);
        Assert.Equal(new[] { "3" }, Asked());
        Play.Input("click Canvas/AskForLives/_askForAllToggle");
        Play.Input("Canvas/AskForLives OnSendClicked");
        Play.Run(0.5f);
        // The list is in send order, so the toggle's ask to friend 2 comes after friend 3's.
        Assert.Equal(new[] { "3", "2" }, Asked());
        // One comma-separated entry per friend asked, kept under the player's id 1.
        Assert.Equal(2, PlayerPrefs.GetString("1_RequestId").Split(',').Length);
        Play.Input("Canvas/AskForLives OnCloseClicked");

        // The gift's id is kept so its removal can be checked after accepting.
        string gift = FB.ReceiveRequest("2", "Bob", MessageTypes.GIVE_LIFE_MESSAGE);
        FB.ReceiveRequest("3", "Cid", MessageTypes.REQUEST_LIFE_MESSAGE);
        Play.Input("Canvas/MessagesHud OnFacebookMessagesButtonClicked");
        Play.Run(0.5f);
        // Two incoming requests: friend 2's gift and friend 3's ask.
        Assert.Equal("2", Badge);
        Play.Input("click Canvas/MessagesDialog/_receiveParent/FriendRow(Clone)");
        Play.Input("Canvas/MessagesDialog OnAcceptButtonClicked");
        Play.Run(1);
        // Accepting the gift raises lives from 0 to 1.
        Assert.Equal(1, PlayerPrefs.GetInt("Lifes"));
        Assert.DoesNotContain(FB.Requests, r => r.Id == gift);
        Assert.Equal("1", Badge);

        Play.Input("Canvas/MessagesDialog OnRequestButtonClicked");
        Play.Input("click Canvas/MessagesDialog/_requestParent/FriendRow(Clone)");
        Play.Input("Canvas/MessagesDialog OnSendButtonClicked");
        Play.Run(0.5f);
        Assert.Contains(FB.Requests, r => r.FromId == "1" && r.ToId == "3" && r.Message == MessageTypes.GIVE_LIFE_MESSAGE);
        Assert.DoesNotContain(FB.Requests, r => r.ToId == "1");
        // Sending friend 3 a life answers his ask: no request to the player is left and the badge
        // is empty.
        Assert.Equal("", Badge);
        Play.NoErrors();
    }

    [Fact]
    public void AFirstLoginRunsOnceGetsTheNewAccountGiftAndAReturningOneMergesOnlyHigherCloudValues()
    {
        Start("menu");
        int logins = 0;
        // Counting the event shows the first login runs its handlers once.
        NetworkManager.OnLoginEvent += () => logins++;
        Login("Canvas/Login");
        Assert.Equal(1, logins);
        // 105 is the seeded 100 plus the new account's 5; the 20 login gift comes only with the
        // map login below.
        Assert.Equal(105, PlayerPrefs.GetInt("Gems"));
        Assert.Equal(5, PlayerPrefs.GetInt("Lifes"));
        Assert.Equal("105", Cloud("Gems"));
        Play.Input("Canvas/PlayMain Play");
        Play.Run(6);
        Assert.Equal("map", SceneManager.GetActiveScene().name);
        Login(); // the login gift, kept from the menu's login
        Assert.Equal(125, PlayerPrefs.GetInt("Gems"));
        Play.NoErrors();

        // The same player on a second device, which has played further in some ways and not in others.
        Start("menu", () => PlayerPrefs.SetInt("Level.002.StarsCount", 2),
            "\"Gems\":\"40\",\"lastOpenedLevel\":\"12\",\"remove_ads\":\"5\",\"Level.001.StarsCount\":\"1\",\"Level.002.StarsCount\":\"3\",\"Level.012.StarsCount\":\"2\"");
        Login("Canvas/Login");
        // A returning account brings no lives, so the seeded 2 stay.
        Assert.Equal(2, PlayerPrefs.GetInt("Lifes"));
        Play.Input("Canvas/PlayMain Play");
        Play.Run(6);
        Assert.Equal("map", SceneManager.GetActiveScene().name);
        // The merge goes key by key and takes the higher value. The cloud's 40 gems lose to the
        // local 100, while level 12 and remove_ads 5 win.
        Assert.Equal(100, PlayerPrefs.GetInt("Gems"));
        Assert.Equal(12, PlayerPrefs.GetInt("lastOpenedLevel"));
        Assert.Equal(5, PlayerPrefs.GetInt("remove_ads"));
        // Stars merge per level: level 1 keeps the local 3 over the cloud's 1, level 2 takes the
        // cloud's 3 over 2, and level 12 exists only in the cloud.
        Assert.Equal(new[] { 3, 3, 2 }, new[] { 1, 2, 12 }.Select(n => PlayerPrefs.GetInt($"Level.{n:000}.StarsCount")));
        Play.NoErrors();
    }

    [Fact]
    public void TheSaveAfterALevelRetriesAFailedBlock()
    {
        // Zero stars on level 1 make the win a new result to save; level 12 is the furthest level
        // unlocked.
        Start("map", () => { PlayerPrefs.SetInt("FirstPlay3", 5); PlayerPrefs.SetInt("lastOpenedLevel", 12); PlayerPrefs.SetInt("Level.001.StarsCount", 0); });
        Login();
        Play.Input("LevelsMap/Levels/Level01 OnMouseDown");
        Play.Run(1);
        Play.Input("Canvas/MenuPlay Play");
        Play.Run(7);
        Play.Shoot(BallColor.blue);
        Play.Run(2);
        // The next cloud call fails. The checks below still find every value saved, so the failed
        // block was sent again.
        PlayFab.PlayFabClientAPI.FailNextCalls = 1;
        Play.Input("Canvas/MenuComplete Next");
        Play.Run(1);
        Assert.InRange(PlayerPrefs.GetInt("Level.001.StarsCount"), 1, 3);
        Assert.Equal(PlayerPrefs.GetInt("Level.001.StarsCount").ToString(), Cloud("Level.001.StarsCount"));
        Assert.Equal(PlayerPrefs.GetInt("Gems").ToString(), Cloud("Gems"));
        Assert.Equal("12", Cloud("lastOpenedLevel"));
        // The untouched level 12 reaches the cloud as "0", so the save carries the whole block and
        // not just the changed level.
        Assert.Equal("0", Cloud("Level.012.StarsCount"));
        Play.NoErrors();
    }

    [Fact]
    public void ACancelledLoginOrAFailedAskOrGiftDoesNothingAndARequestFromAStrangerIsLeftOut()
    {
        Start("map", () => { PlayerPrefs.SetInt("FirstPlay3", 5); PlayerPrefs.SetInt("Lifes", 0); });
        // The cancelled login leaves the gems alone and creates no cloud file.
        FB.CancelNextLogin = true;
        Login();
        Assert.False(FB.IsLoggedIn);
        Assert.Equal(100, PlayerPrefs.GetInt("Gems"));
        Assert.False(File.Exists(PlayFab.PlayFabClientAPI.DataPath));
        Play.Input("LevelsMap/Levels/Level04 OnMouseDown", "Canvas/MenuPlay Play", "click Canvas/LiveShop/Image/AskForLives");
        Play.Run(0.5f);
        Assert.Empty(Play.Canvas("AskForLives/_askForParent").GetComponentsInChildren<LifeRequestData>()); // logged out: nobody to ask
        Play.Input("Canvas/AskForLives OnCloseClicked");

        Login();
        Play.Input("LevelsMap/Levels/Level04 OnMouseDown", "Canvas/MenuPlay Play", "click Canvas/LiveShop/Image/AskForLives");
        Play.Run(0.5f);
        Play.Input("Canvas/AskForLives OnSendClicked"); // nobody picked: the friend picker is closed
        Play.Run(0.5f);
        Assert.Empty(FB.Requests);
        Assert.Equal("", PlayerPrefs.GetString("1_RequestId"));
        // Cid has left the player's friends since the game listed them: asking him fails, nothing is stored.
        File.WriteAllText(FB.SettingsPath, "{\"id\":\"1\",\"name\":\"Ann Lee\",\"friends\":[{\"id\":\"2\",\"name\":\"Bob\"}]}");
        Play.Input("click Canvas/AskForLives/_askForParent/FriendRow(Clone)#2", "Canvas/AskForLives OnSendClicked");
        Play.Run(0.5f);
        Assert.Equal("", PlayerPrefs.GetString("1_RequestId"));
        Play.Input("Canvas/AskForLives OnCloseClicked");

        // Id 9 is not among the friends, so only friend 3's ask counts toward the badge and the
        // request list.
        FB.ReceiveRequest("9", "Eve", MessageTypes.REQUEST_LIFE_MESSAGE);
        FB.ReceiveRequest("3", "Cid", MessageTypes.REQUEST_LIFE_MESSAGE);
        Play.Input("Canvas/MessagesHud OnFacebookMessagesButtonClicked");
        Play.Run(0.5f);
        Assert.Equal("1", Badge);
        Assert.Equal("Cid", Row("MessagesDialog/_requestParent").Text1.text);
        // Sending him a life fails too: his ask stays.
        Play.Input("Canvas/MessagesDialog OnRequestButtonClicked", "click Canvas/MessagesDialog/_requestParent/FriendRow(Clone)", "Canvas/MessagesDialog OnSendButtonClicked");
        Play.Run(0.5f);
        // The failed send leaves friend 3's row and the badge at 1.
        Assert.Equal("Cid", Row("MessagesDialog/_requestParent").Text1.text);
        Assert.Equal("1", Badge);
        Play.NoErrors();
    }

    [Fact]
    public void TheBadgeAndTheInboxShowNoMessagesOnlyWhenThereAreNone()
    {
        // Bob was asked for a life in an earlier session; the player is logged out.
        Start("map", () => PlayerPrefs.SetString("1_RequestId", "2_1000"));
        // While logged out, the breadcrumb stays hidden even though an earlier ask is stored.
        Assert.False(Play.Canvas("MessagesHud/_notificationBreadCrumb").activeSelf);
        Login();
        FB.ReceiveRequest("2", "Bob", MessageTypes.GIVE_LIFE_MESSAGE);
        Play.Input("Canvas/MessagesHud OnFacebookMessagesButtonClicked");
        Play.Run(0.5f);
        GameObject none = Play.Canvas("MessagesDialog/_noMessagesBox");
        // The box stays hidden on both tabs while the receive list holds the gift.
        Assert.False(none.activeSelf);
        Play.Input("Canvas/MessagesDialog OnRequestButtonClicked", "Canvas/MessagesDialog OnReceiveButtonClicked");
        Assert.False(none.activeSelf);
        Play.Input("click Canvas/MessagesDialog/_receiveParent/FriendRow(Clone)", "Canvas/MessagesDialog OnAcceptButtonClicked", "Canvas/MessagesDialog OnRequestButtonClicked");
        // Once the only message is accepted, the request tab shows the no-messages box.
        Assert.True(none.activeSelf);
        Play.NoErrors();
    }

    [Fact]
    public void AReturningPlayerWhoseDataNeverReachedTheCloudIsMigratedBeforeTheGameGoesOn()
    {
        // The account was made on an earlier login whose save failed: it holds no data.
        Start("menu", () => PlayerPrefs.SetInt("FirstPlay3", 5), "");
        var loads = new List<bool>(); // at each scene load: does the cloud hold the player's gems?
        SceneManager.sceneLoaded += (scene, mode) => loads.Add(File.ReadAllText(PlayFab.PlayFabClientAPI.DataPath).Contains("\"Gems\""));
        Login("Canvas/Login");
        // Exactly one scene load happens during the login, and by then the cloud already holds the
        // gems. So the upload finishes before the game moves on.
        Assert.Equal(new[] { true }, loads);
        // The local values, 100 gems and level 1's 3 stars, are what was uploaded.
        Assert.Equal("100", Cloud("Gems"));
        Assert.Equal("3", Cloud("Level.001.StarsCount"));
        Play.NoErrors();

        // The same player on a new install.
        Start("menu", null, "");
        // The second start seeds no FirstPlay3, so this login goes through the new account's path
        // on an empty account and must raise no errors.
        Login("Canvas/Login");
        Play.NoErrors();
    }
}
