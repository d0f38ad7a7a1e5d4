/*
 * Drives the game through the Play host to check its debug and QA tools: the hidden menu unlock
 * and its password, the QA panel's cheats and in-app test, the level bot, the map and in-level GUI
 * cheat panels, and a few helpers (sequences, missions, JSON, a gradient mesh effect and inventory
 * examples). Setup goes in a fixed order: start a scene, run time until it settles, tap the hidden
 * pattern, then enter the password. UnlockedOnTheMap and Bot build on Unlock that way, and Bot
 * first adds level files to Resources for the levels it will play. Tests read shared static state
 * such as PlayerPrefs and UserReportingScript.Submitted, and the bot setup clears the report list
 * before it starts.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.Plugins.SmartLevelsMap.Scripts;
using com.adjust.sdk;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DebuggingTests
{
    /// <summary>
    /// Fetches the TestManager component from the canvas on every access, so it always reads the
    /// panel of the scene that is loaded at that moment.
    /// </summary>
    static TestManager Qa => Play.Canvas("TestManager").GetComponent<TestManager>();

    // The hidden tap pattern on the menu, the show button it brings, then a password.
    static void Unlock(string password)
    {
        // Each character is one tap, in order: L taps LeftButton and R taps RightButton, 13 taps
        // in all.
        foreach (char side in "LLLLRRLLRRRRL") Play.Input("Canvas/TestManager " + (side == 'L' ? "LeftButton" : "RightButton"));
        // Single throws unless exactly one shown GUI label ends with " Test", so the tap pattern
        // must have brought up exactly one such button.
        Play.Input("gui " + GUILayout.Shown.Single(label => label.EndsWith(" Test")));
        // The field has to be clicked first, because typed text only goes to the focused input
        // field.
        Play.Input("click Canvas/TestManager/input", "type " + password);
        Play.Input("Canvas/TestManager ActiveTest");
    }

    // Unlocked on the menu, then on to the map, where a new panel comes up unlocked.
    static void UnlockedOnTheMap(int last = 5)
    {
        // Submitted is static and keeps growing across tests, so it is cleared here; the bot
        // tests' checks on it then see only this run's reports.
        UserReportingScript.Submitted.Clear();
        Play.Start("menu", () => PlayerPrefs.SetInt("lastOpenedLevel", last));
        // The 1.5 s lets the menu settle before the taps, and the 3 s after Play lets the map come
        // up.
        Play.Run(1.5f);
        Unlock(TestManager.passwordTest);
        Play.Input("Canvas/PlayMain Play");
        Play.Run(3f);
    }

    [Fact]
    public void TheTapPatternAndPasswordUnlockTheQaPanelAWrongPasswordDoesNot()
    {
        Play.Start("menu");
        Play.Run(1.5f);
        // Before the pattern, no label ending in " Test" is on screen, so the show button is
        // reachable only through the taps.
        Assert.DoesNotContain(GUILayout.Shown, label => label.EndsWith(" Test"));
        // A wrong password leaves lockPassword showing and sections hidden. The right one, used
        // next, swaps the two.
        Unlock("nartes");
        Assert.True(Qa.lockPassword.activeSelf);
        Assert.False(Qa.sections.activeSelf);

        Unlock(TestManager.passwordTest);
        Assert.True(Qa.sections.activeSelf);
        Assert.False(Qa.lockPassword.activeSelf);
        Assert.Equal("Adjust mode: Sandbox", Qa.gameInfoGeneric.GetComponentInChildren<Text>().text);
        // Unlocking registers exactly one AMR test suite.
        Assert.Single(AMR.AMRSDK.TestSuites);
        Play.NoErrors();
    }

    [Fact]
    public void TheQaCheatsChangeGemsLivesStarsStageAndLanguage()
    {
        UnlockedOnTheMap();
        // Two Detract1Lifes and one Add1Lifes give a net change of one life down, ending at the 4
        // asserted below.
        foreach (string cheat in new[] { "Add500Gems", "Detract1Lifes", "Detract1Lifes", "Add1Lifes" })
            Play.Input("Canvas/TestManager " + cheat);
        // The level and stars fields are filled with 5 and 2 before CompleteXLevels reads them.
        // Level 5 then gets 2 stars under the zero-padded key Level.005.StarsCount.
        Play.Input("click Canvas/TestManager/level", "type 5", "click Canvas/TestManager/stars", "type 2");
        Play.Input("Canvas/TestManager CompleteXLevels");
        Play.Input("Canvas/TestManager OpenNextStage");
        Play.Input("Canvas/TestManager ChangeLanguage Japanese");
        Assert.Equal(600, PlayerPrefs.GetInt("Gems"));
        Assert.Equal(4, PlayerPrefs.GetInt("Lifes"));
        Assert.Equal(2, PlayerPrefs.GetInt("Level.005.StarsCount"));
        Assert.Equal(1, PlayerPrefs.GetInt("UnlockStage43"));
        Assert.Equal("Japanese", PlayerPrefs.GetString("GameLanguage"));
        Play.NoErrors();
    }

    [Fact]
    public void TheInAppTestGrantsEveryPackOnceAndItsTotalsCheckOut()
    {
        UnlockedOnTheMap();
        Play.Input("Canvas/GemsButton BuyGems", "Canvas/TestManager InAppTest");
        Play.Run(1.5f);
        string totals = Qa.gameInfoGeneric.transform.GetChild(0).GetComponent<Text>().text;
        // Splitting on "OK" gives one more part than there are matches, so 5 parts means 4 packs
        // reported OK.
        Assert.Equal(4, totals.Split("OK").Length - 1);
        Play.NoErrors();
    }

    // The bot started on the map after level 'last'; the next two levels are this top row alone.
    static void Bot(int last, string topRow)
    {
        // With last = 91 this writes levels 92 and 93, each with a move limit of 5, star
        // thresholds 10, 20 and 30, and the given top row as its only row.
        for (int n = last + 1; n <= last + 2; n++) Resources.Add("Levels/" + n, new TextAsset("MODE 0\nLIMIT 5\nSTARS 10 20 30\n" + topRow + "\n"));
        UnlockedOnTheMap(last);
        Play.Input("Canvas/TestManager StartAutomatedTest");
    }

    [Fact]
    public void TheLevelBotWinsALevelWithOneShotAndGoesOnToTheNext()
    {
        // A full top row is won with one shot: the limit drops from 5 to the 4 asserted below.
        Bot(91, "1 2 1 2 1 2 1 2 1 2 1");
        Play.Run(10f);
        Assert.Equal(92, mainscript.Instance.currentLevel);
        Assert.Equal(GameState.Win, GamePlay.Instance.GameStatus);
        Assert.Equal(4, LevelData.LimitAmount);
        // The next 10 s let the bot leave the won level, so 92 is saved as the last opened level
        // and play moves to 93.
        Play.Run(10f);
        Assert.Equal(92, PlayerPrefs.GetInt("lastOpenedLevel"));
        Assert.Equal(93, mainscript.Instance.currentLevel);
        Assert.Empty(UserReportingScript.Submitted);
        Play.NoErrors();
    }

    [Fact]
    public void TheLevelBotReportsATopRowWithGapsAndThenWins()
    {
        // The zeros at both ends leave gaps in the top row, so the bot files one report for level
        // 95 before it still wins.
        Bot(94, "0 1 2 1 2 1 2 1 2 1 0");
        Play.Run(18f);
        Assert.Equal(new[] { "Top row missing at level: 95" }, UserReportingScript.Submitted);
        Assert.Equal(GameState.Win, GamePlay.Instance.GameStatus);
        Play.NoErrors();
    }

    [Fact]
    public void TheMapCheatPanelCompletesLevelsGivesGemsAndLivesAndClearsProgress()
    {
        Play.Start("map");
        Play.Run(1f);
        // The two typed values fill the level and stars fields, so Complete 4 level gives level 4
        // two stars and touches no other level's key.
        Play.Input("gui Show API tests", "type 4", "type 2", "gui Complete 4 level", "gui Add 500 Gems", "gui Detract 1 Lifes", "gui Open Next Stage");
        Assert.Equal(2, PlayerPrefs.GetInt("Level.004.StarsCount"));
        Assert.False(PlayerPrefs.HasKey("Level.005.StarsCount"));
        Assert.Equal(600, PlayerPrefs.GetInt("Gems"));
        Assert.Equal(4, PlayerPrefs.GetInt("Lifes"));
        Assert.Equal(1, PlayerPrefs.GetInt("UnlockStage43"));
        // Clear all progress removes the star keys that the earlier inputs wrote.
        Play.Input("gui Clear all progress");
        Assert.False(PlayerPrefs.HasKey("Level.004.StarsCount"));
        Play.NoErrors();
    }

    [Fact]
    public void InALevelThePanelAddsBoostsAndLosesFpsShowsAndRReloads()
    {
        Play.Start("game", () => PlayerPrefs.SetInt("OpenLevel", 1));
        Play.Run(4.5f);
        // Fireball Add brings the boost count to 10, and Game Over sets the move limit to 0, which
        // brings up the pre-game-over menu within 2 s.
        Play.Input("gui Show API tests", "gui Fireball Add", "gui Game Over");
        Assert.Equal(10, InitScriptName.InitScript.Instance.FireBallBoost);
        Assert.Equal(0, LevelData.LimitAmount);
        Play.Run(2f);
        Assert.True(Play.Canvas("MenuPreGameOver").activeSelf);
        // The panel shows a frame time of 16.7 ms, which is 1000 / 60 and matches 60 fps.
        Assert.Contains("16.7 ms (60 fps)", Play.Output("gui"));

        // R reloads the level and destroys the old mainscript. Unity's overloaded == then reports
        // the kept reference as null even though the variable is not a null reference, which is
        // why the check below uses == null rather than Assert.Null.
        mainscript before = mainscript.Instance;
        Play.Input("key R");
        Play.Run(1f);
        Assert.True(before == null);
        Assert.Equal(GameState.Playing, GamePlay.Instance.GameStatus);
        Play.NoErrors();
    }

    [Fact]
    public void TheRewardMapPanelSetsTheRewardGameAndCompletesRewardLevels()
    {
        Play.Start("mapReward");
        Play.Run(0.5f);
        Play.Input("gui Change Reward Game Number", "type 3", "gui RG Number 3", "gui Hide RewardGameNumber",
            "gui Show API tests", "type 2", "gui Complete 2 level");
        Assert.Equal(3, PlayerPrefs.GetInt("RG_number"));
        Assert.Equal(3, PlayerPrefs.GetInt("R_Level.002.StarsCount"));
        Assert.False(PlayerPrefs.HasKey("R_Level.003.StarsCount"));
        Play.NoErrors();
    }

    /// <summary>
    /// Builds a step the way the sequence editor does. The popup line is added, the popup array is
    /// rebuilt around that line's key, and the component, member kind and member name are then
    /// copied from the line the popup selects.
    /// </summary>
    static SequenceElement Step(GameObject target, string component, ReflectionTargetType type, string member, PolyTypeObject value)
    {
        var step = new SequenceElement(member) { goTargets = new[] { target }, argTarget = value };
        // As the sequence editor does: the member is picked from the popup of the target's members.
        step.popupContent.Add(new PopupLine(component, type, member, value.type));
        step.popupContent.BuildPopupContentArray(step.popupContent.popupLines.Last().key);
        PopupLine line = step.popupContent.GetPopupLine();
        (step.componentTarget, step.reflTargetType, step.reflTarget) = (line.component, line.type, line.target);
        return step;
    }

    [Fact]
    public void ASequenceSetsAPropertyTweensAFieldAndThenCallsAMethodOnItsTarget()
    {
        Play.Start("menu");
        var target = new GameObject("Ball");
        var shot = target.AddComponent<ball>();
        var colour = target.AddComponent<ColorBallScript>();
        var speed = Step(target, "ball", ReflectionTargetType.Field, "speed", 30f);
        (speed.tween, speed.waitDuration, speed.duration, speed.startArgTarget) = (true, true, 1f, 0f);
        var sequence = new Sequence("Shot") { elementArray = new[] {
            Step(target, "ball", ReflectionTargetType.Property, "fireBall", true), speed,
            Step(target, "ColorBallScript", ReflectionTargetType.Method, "SetColor", new PolyTypeObject.PolyEnum(typeof(BallColor), "red")) } };
        shot.StartCoroutine(sequence.Play());
        Play.Run(0.5f);
        Assert.True(shot.fireBall);
        // Halfway through the eased tween, speed sits strictly between its ends. Another second
        // brings it to exactly 30.
        Assert.InRange(shot.speed, 1f, 29f);
        Play.Run(1f);
        Assert.Equal(30f, shot.speed);
        Assert.Equal(BallColor.red, colour.mainColor);
        Assert.False(sequence.isPlaying);
        Play.NoErrors();
    }

    [Fact]
    public void MissionsFromTheLevelFileAreWonOnlyWhenEveryOneIsMet()
    {
        // Level 96 asks for two missions: 3 stars and 10 entities.
        Resources.Add("Levels/96", new TextAsset("MODE 0\nLIMIT 5\nSTARS 10 20 30\nMISSION Stars 3\nMISSION Entity 10\n1 2 1 2 1 2 1 2 1 2 1\n"));
        Play.Start("game", () => PlayerPrefs.SetInt("OpenLevel", 96));
        Play.Run(1f);
        var missions = new MissionManager();
        missions.InitScore(LevelData.requestMissions);
        missions.AddScore(3, MissionType.Stars);
        missions.AddScore(6, MissionType.Entity);
        // CircleEntity is not among the requested missions, so this score has no mission to count
        // toward and GetMission returns null.
        missions.AddScore(9, MissionType.CircleEntity);
        Assert.False(MissionManager.Instance.IsWin());
        Assert.Null(missions.GetMission(MissionType.CircleEntity));
        // The entity count goes from 6 to 6 + 4 = 10, which meets its 10, so with 3 stars already
        // met every mission is met.
        missions.AddScore(4, MissionType.Entity);
        Assert.True(missions.IsWin());
        Play.NoErrors();
    }

    [Fact]
    public void JsonTextRoundTripsAndASessionResponseGivesItsFields()
    {
        Hashtable table = "{\"name\":\"Ann\",\"gems\":40,\"friends\":[\"Bob\",\"Cy\"]}".hashtableFromJson();
        // JSON numbers come back as double and arrays as ArrayList.
        Assert.Equal(40.0, table["gems"]);
        Assert.Equal(new ArrayList { "Bob", "Cy" }, table["friends"]);
        Assert.Equal(table, table.toJson().hashtableFromJson());
        // The dictionary's values are written as JSON strings.
        Assert.Equal("{\"level\":\"4\"}", new Dictionary<string, string> { ["level"] = "4" }.toJson());

        var session = new AdjustSessionFailure("{\"adid\":\"a1\",\"message\":\"Failed\",\"timestamp\":\"2024-05-01\",\"willRetry\":true,\"jsonResponse\":{\"a\":{\"b\":2}}}");
        Assert.Equal(("a1", "Failed", "2024-05-01", true), (session.Adid, session.Message, session.Timestamp, session.WillRetry));
        // The nested number 2 comes back as the string "2".
        Assert.Equal("{\"a\":{\"b\":\"2\"}}", session.GetJsonResponse());
        var tracked = new AdjustSessionSuccess(new Dictionary<string, string> { ["adid"] = "a2", ["jsonResponse"] = "{\"ok\":1}" });
        Assert.Equal("a2", tracked.Adid);
        Assert.Equal("1", tracked.JsonResponse["ok"]);
    }

    [Fact]
    public void GradientColoursBottomToTopAndTheExamplesEquipItems()
    {
        Play.Start("menu");
        var mesh = new VertexHelper();
        // Vertices sit at heights 0, 10 and 40. The reds 0, 63 and 255 fit red growing with height
        // from the lowest vertex to the highest: 10 is a quarter of 40, and a quarter of 255
        // truncates to 63.
        foreach (float y in new[] { 0f, 10f, 40f }) mesh.AddVert(new UIVertex { position = new Vector3(0, y, 0) });
        new GameObject("Title").AddComponent<Gradient>().ModifyMesh(mesh);
        var vertex = new UIVertex();
        var reds = Enumerable.Range(0, 3).Select(i => { mesh.PopulateUIVertex(ref vertex, i); return vertex.color.r; });
        Assert.Equal(new byte[] { 0, 63, 255 }, reds);

        InvDatabase.list.Clear();
        // The database holds a single item, id 7, for the weapon slot. Id 8 in itemIDs has no
        // entry.
        InvDatabase.list.Add(new InvDatabase { items = { new InvBaseItem { id = 7, name = "Sword", slot = InvBaseItem.Slot.Weapon } } });
        var hero = new GameObject("Hero").AddComponent<EquipItems>();
        hero.itemIDs = new[] { 7, 8 };
        Play.Run(0.1f);
        var equipment = GameObject.Find("Hero").GetComponent<InvEquipment>();
        Assert.Equal("Sword", equipment.GetItem(InvBaseItem.Slot.Weapon).baseItem.name);
        // After equipping, EquipItems has destroyed itself, which Unity's == reports as null.
        Assert.True(hero == null);
        new GameObject("Random").AddComponent<EquipRandomItem>().equipment = equipment;
        // The one database item now fits the shield slot, so the random equip fills that slot.
        InvDatabase.list[0].items[0].slot = InvBaseItem.Slot.Shield;
        Play.Input("Random OnClick");
        Assert.Equal(0, equipment.GetItem(InvBaseItem.Slot.Shield).id);
        Play.NoErrors();
    }
}
