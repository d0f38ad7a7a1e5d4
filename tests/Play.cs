// Test helper: a fresh start of the program in this process (new saved data, the engine and the
// stand-ins cleared, the game's statics as at launch), then the host's scenes as the program loads them.
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
    /// <summary>Starts the program at this scene with these saved values, with the same random draws each time.</summary>
    public static void Start(string scene = "menu", Action prefs = null)
    {
        Engine.Reset();
        UnityEngine.Random.InitState(1);
        string file = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");
        Environment.SetEnvironmentVariable("PLAYERPREFS_PATH", file);
        PlayerPrefs.Reload();
        PlayerPrefs.DeleteAll();
        Restart();
        AMR.AMRSDK.Reset();
        Facebook.Unity.FB.Reset();
        PlayFab.PlayFabClientAPI.Reset();
        NotificationManager.Reset();
        Application.OpenedURLs.Clear();
        prefs?.Invoke();
        Host.Scenes.Start(scene);
    }

    /// <summary>The game's statics as a new process has them.</summary>
    public static void Restart()
    {
        foreach (Type t in typeof(mainscript).Assembly.GetTypes())
        {
            if (t.ContainsGenericParameters) continue;
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
            if (t.TypeInitializer == null) continue;
            var init = new DynamicMethod("init", null, null, t, true);
            ILGenerator il = init.GetILGenerator();
            il.Emit(OpCodes.Call, t.TypeInitializer);
            il.Emit(OpCodes.Ret);
            init.Invoke(null, null);
        }
    }

    /// <summary>The player quits and starts the program again at this scene, with these saved values changed.</summary>
    public static void Relaunch(string scene, Action prefs = null)
    {
        Host.Scenes.Quit();
        Engine.Reset();
        Restart();
        Facebook.Unity.FB.Reset();
        PlayerPrefs.Reload();
        prefs?.Invoke();
        Host.Scenes.Start(scene);
    }

    public static void Run(float seconds) => Engine.Run(seconds);

    public static GameObject Canvas(string path) => GameObject.Find("Canvas").transform.Find(path).gameObject;

    /// <summary>Lines of standard input, as the host reads them.</summary>
    public static void Input(params string[] lines)
    {
        foreach (string line in lines) Host.Program.Command(line);
    }

    /// <summary>What the host prints for a line of input.</summary>
    public static string Output(string line)
    {
        var printed = new StringWriter();
        TextWriter before = Console.Out;
        Console.SetOut(printed);
        try { Input(line); }
        finally { Console.SetOut(before); }
        return printed.ToString();
    }

    /// <summary>A returning player's start in this level, run until its goal panel has gone.</summary>
    public static void Level(int level, Action prefs = null)
    {
        Start("game", () => { PlayerPrefs.SetInt("Launched", 1); PlayerPrefs.SetInt("OpenLevel", level); prefs?.Invoke(); });
        Run(4.5f);
    }

    /// <summary>Level 90, made for the tests, with these moves: a blue top row, a red pair hanging from it and
    /// a yellow ball hanging from the pair only. A ball shot straight up stops under the pair.</summary>
    public static void Pair(int moves = 1) => Resources.Add("Levels/90", new TextAsset("MODE 0\nLIMIT " + moves + "\nSTARS 100 200 300\n1 1 1 1 1 1 1 1 1 1 1\n0 0 0 3 3 0 0 0 0 0\n0 0 0 0 5 0 0 0 0 0 0\n"));

    /// <summary>The loaded ball, made this colour, shot at (x, 3), and the loop run while it flies.</summary>
    public static void Shoot(BallColor color, int x = 0)
    {
        mainscript.Instance.boxCatapult.GetComponent<Grid>().Busy.GetComponent<ColorBallScript>().SetColor(color);
        Input("touch " + x + " 3");
        Run(2f);
    }

    public static void NoErrors() => Assert.Empty(Engine.Exceptions);
}
