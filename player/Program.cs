// The start: does the Unity host's part. It builds the main scene, runs the player loop and passes a player's
// clicks, keys and time to it, one command a line: click NAME, key K, wait SECONDS, show, quit.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

SceneManager.sceneLoaded += (scene, mode) => Console.WriteLine("scene loaded: " + scene.name);
MainScene.Load();
Engine.Frame(MainScene.step);
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
{
    var words = line.Trim().Split(' ', 2);
    string argument = words.Length > 1 ? words[1].Trim() : "";
    int frames = 1;
    switch (words[0])
    {
        case "click":
            Console.Write(MainScene.Click(argument) is string refused ? refused + "\n" : "");
            break;
        case "key":
            if (Enum.TryParse(argument, out KeyCode key)) Engine.PressKey(key); else Console.WriteLine("no key " + argument);
            break;
        case "wait" when double.TryParse(argument, CultureInfo.InvariantCulture, out double seconds):
            frames = Math.Max(1, (int)Math.Round(seconds / MainScene.step));
            break;
        case "quit":
            Application.Quit();
            break;
        case "show":
        case "":
            break;
        default:
            Console.WriteLine("commands: click NAME, key K, wait SECONDS, show, quit");
            break;
    }
    for (int i = 0; i < frames; i++) Engine.Frame(MainScene.step);
    if (words[0] != "show") continue;
    foreach (var text in UnityEngine.Object.FindObjectsOfType<Text>(false)) Console.WriteLine(text.name + ": " + text.text);
    foreach (var bar in UnityEngine.Object.FindObjectsOfType<Image>(false).Where(image => image.name.EndsWith("Bar"))) Console.WriteLine(bar.name + ": " + bar.fillAmount.ToString("0%", CultureInfo.InvariantCulture));
}
if (!Engine.quit)
{
    Application.Quit();
    Engine.Frame(MainScene.step);
}
