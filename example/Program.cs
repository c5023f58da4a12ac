// Plays the engine's part through one game: it runs frames, has Scenes build each scene as it
// loads, and sends the triggers and clicks as a player would.
using System;
using UnityEngine;
using UnityEngine.UI;
using static Scenes;

static class Program
{
    const float Step = 0.02f;

    static void Main()
    {
        Host.SceneLoaded += Build;
        Build(0);
        Until(() => menu);
        Host.Frame(Step);
        ShowLocks();
        Console.WriteLine("[host] click Play, then LevelOne");
        menu.Play();
        menu.LevelOne();
        Console.WriteLine($"[host] level selection {Shown(menu.LevelSelection)}, loading panel {Shown(menu.Loading)}");
        Until(() => zone);
        Host.Frame(Step);
        for (int i = 0; i < 10; i++)
            if (levels[i].activeSelf) Console.WriteLine($"[host] level {i + 1} shown, light intensity {game.directionalLight.GetComponent<Light>().intensity}");
        var fill = zone._barCompletion.transform.GetChild(0).GetComponent<Image>();
        int frame = 0;
        Until(() => zone._levelCompletePanel.activeSelf, () =>
        {
            if (Time.timeScale > 0) zone.gameObject.SendMessage("OnTriggerStay", car);
            if (++frame % 50 == 0) Console.WriteLine($"[host] timer {timer.timeText.text}, bar fill {fill.fillAmount:F3}");
        });
        Console.WriteLine($"[host] level complete panel open; timeScale {Time.timeScale}, volume {AudioListener.volume}; saved level1 = {PlayerPrefs.GetInt("level1")}");
        Console.WriteLine("[host] click Main_Menu");
        menu = null;
        canvas.Main_Menu();
        Until(() => menu);
        Host.Frame(Step);
        ShowLocks();
    }

    /// <summary>Runs frames until done, doing each before every frame.</summary>
    static void Until(Func<bool> done, Action each = null)
    {
        for (int i = 0; !done(); i++)
        {
            if (i > 100000) throw new InvalidOperationException("the game is stuck");
            each?.Invoke();
            Host.Frame(Step);
        }
    }

    static string Shown(GameObject panel) => panel.activeSelf ? "shown" : "hidden";

    static void ShowLocks()
    {
        for (int i = 0; i < 10; i++) Console.Write($"{(i == 0 ? "[host] lock images:" : ",")} level {i + 1} {Shown(menu.lockImages[i])}");
        Console.WriteLine();
    }
}
