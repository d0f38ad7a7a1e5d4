/*
 * Runs the game two ways: as a separate dotnet process hosting Host.dll, driven by
 * newline-separated commands on standard input and keeping its PlayerPrefs in a JSON file named by
 * an environment variable, and in-process through the Play helpers, which load a scene after a
 * setup callback, advance time and send input. The host tests check both the printed output and
 * the saved file, and the scene tests check the active scene and canvas objects.
 */
using System.Diagnostics;
using System.IO;
using System.Text.Json;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests
{
    /// <summary>
    /// Standard input is closed after the commands so the host sees the end of its input. Output is
    /// read to the end before waiting for exit, because waiting first could block once the output
    /// pipe fills.
    /// </summary>
    static string RunHost(string prefs, string input)
    {
        var start = new ProcessStartInfo("dotnet", Path.Combine(System.AppContext.BaseDirectory, "Host.dll"))
        {
            RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false,
            WorkingDirectory = Path.GetTempPath()
        };
        start.Environment["PLAYERPREFS_PATH"] = prefs;
        using var host = Process.Start(start);
        host.StandardInput.Write(input);
        host.StandardInput.Close();
        string output = host.StandardOutput.ReadToEnd();
        host.WaitForExit();
        return output;
    }

    static JsonElement Saved(string prefs) => JsonDocument.Parse(File.ReadAllText(prefs)).RootElement;

    [Fact]
    public void FirstStartSetsTheStartingStateAndASecondStartKeepsIt()
    {
        // A new GUID name gives each run its own prefs file, so the first run finds no saved
        // state.
        string prefs = Path.Combine(Path.GetTempPath(), "start-" + System.Guid.NewGuid() + ".json");
        string first = RunHost(prefs, "wait 2\npref Gems\n");
        Assert.Contains("Session: 1", first);
        Assert.Contains("Gems = 100", first);
        var saved = Saved(prefs);
        Assert.Equal(5, saved.GetProperty("Lifes").GetInt32());
        Assert.Equal(1, saved.GetProperty("Sound").GetInt32());

        // The replace matches the exact text "Gems":100 with no space. If the saved format
        // differs, nothing changes and the Gems = 37 check fails.
        File.WriteAllText(prefs, File.ReadAllText(prefs).Replace("\"Gems\":100", "\"Gems\":37"));
        string second = RunHost(prefs, "wait 1\npref Gems\n");
        Assert.Contains("Session: 2", second);
        Assert.Contains("Gems = 37", second);
        Assert.Equal(2, Saved(prefs).GetProperty("Session").GetInt32());
    }

    [Fact]
    public void MenuShowsTheLanguagesLogoHidesTheLoadingPanelAndPlayStartsLevelOne()
    {
        Play.Start("menu", () => PlayerPrefs.SetString("GameLanguage", "Japanese"));
        Play.Run(1.5f);
        Assert.True(Play.Canvas("Logo/LogoJap").activeSelf);
        Assert.False(Play.Canvas("Logo/LogoOrg").activeSelf);
        Assert.False(Play.Canvas("LoadingPanel").activeSelf);

        Play.Input("Canvas/PlayMain Play");
        Play.Run(3f);
        Assert.Equal("game", SceneManager.GetActiveScene().name);
        Assert.Equal(1, mainscript.Instance.currentLevel);
        Play.NoErrors();
    }

    [Fact]
    public void AReturningPlayersPlayOpensTheMap()
    {
        Play.Start("menu", () => { PlayerPrefs.SetInt("Launched", 1); PlayerPrefs.SetInt("lastOpenedLevel", 5); });
        Play.Run(1f);
        Play.Input("Canvas/PlayMain Play");
        Play.Run(3f);
        Assert.Equal("map", SceneManager.GetActiveScene().name);
        Play.NoErrors();
    }
}
