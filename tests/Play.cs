using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// a player's session: a fresh main scene with its save folder in a temporary one; globVar and the loop are static
public abstract class Play : IDisposable
{
    readonly string folder = Directory.CreateTempSubdirectory().FullName;
    protected readonly StringWriter output = new StringWriter();
    protected static globVar glob => globVar.Instance;

    protected Play()
    {
        // This is set before the scene loads so that persistentDataPath, and with it every save,
        // lands in this test's own folder, which Dispose deletes.
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", folder);
        Console.SetOut(output);
        StartGame();
    }

    public void Dispose() => Directory.Delete(folder, true);

    protected static void StartGame()
    {
        // Cleared so that glob cannot return the previous session's instance.
        globVar.Instance = null;
        MainScene.Load();
        Engine.Frame(MainScene.step);
    }

    protected static void Click(string name)
    {
        // MainScene.Click gives null when the button acted and a reason such as "buy is disabled"
        // when it did not, so a dead click fails here.
        Assert.Null(MainScene.Click(name));
        Engine.Frame(MainScene.step);
    }

    protected static void Key(KeyCode key)
    {
        Engine.PressKey(key);
        // The key counts as down in this frame only, so each call is one press.
        Engine.Frame(MainScene.step);
    }

    protected static void Wait(double seconds)
    {
        // Frames are whole steps, so the wait is rounded to the nearest number of them.
        for (int i = 0; i < Math.Round(seconds / MainScene.step); i++) Engine.Frame(MainScene.step);
    }

    // plays frames until the condition holds, a game time of ten minutes at the most, then a frame for the screen to show it
    protected static void WaitUntil(Func<bool> condition)
    {
        for (int i = 0; i < 6000 && !condition(); i++) Engine.Frame(MainScene.step);
        Assert.True(condition());
        Engine.Frame(MainScene.step);
    }

    protected static T Find<T>(string name) where T : Component => UnityEngine.Object.FindObjectsOfType<T>(true).Single(c => c.name == name);

    protected static string Shown(string name) => UnityEngine.Object.FindObjectsOfType<Text>(false).Single(t => t.name == name).text;

    // a tap and the A cheat key, until credits are 100 to the power of keys, then a frame for the screen to show them
    protected static void Cheat(int keys)
    {
        Click("tap");
        for (int i = 0; i < keys; i++) Key(KeyCode.A);
        Engine.Frame(MainScene.step);
    }

    protected static void Buy(string selector, string buyButton, int count)
    {
        Click(selector);
        for (int i = 0; i < count; i++) Click(buyButton);
    }

    // an income of 600 credits a second from 40 steam engine vents, to earn total credits with
    protected static void BuildIncome()
    {
        Cheat(6);
        Buy("item2", "buy", 40);
    }
}
