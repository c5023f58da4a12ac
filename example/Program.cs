// Plays the engine's part through one game, as Unity would with the scenes by build index: 0 the
// loading screen, 1 the main menu, 2 the gameplay. It builds each scene's objects when it loads,
// wires their public fields as the inspector would, runs frames, and sends the triggers and clicks.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    const float Step = 0.02f;
    static MainMenu menu;
    static Gameply_Menu game;
    static GameObject[] levels;
    static Timer timer;
    static levelCompletion zone;
    static Collider car;
    static CanvasControl canvas;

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

    static GameObject Make(string name, bool active = true, GameObject parent = null)
    {
        var go = new GameObject(name);
        if (parent) go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    static void Build(int scene)
    {
        Console.WriteLine($"[host] scene {scene} loaded");
        if (scene == 0) Make("Loading").AddComponent<LoadingMenuScript>();
        if (scene == 1)
        {
            menu = Make("Main Menu").AddComponent<MainMenu>();
            menu.gameObject.AddComponent<AudioSource>();
            menu.MainPanel = Make("Main Panel");
            menu.LevelSelection = Make("Level Selection", false);
            menu.Quitpanel = Make("Quit Panel", false);
            menu.Loading = Make("Loading Panel", false);
            menu.Instructions = Make("Instructions", false);
            menu.SOundOn = Make("Sound On");
            menu.SOundOff = Make("Sound Off", false);
            menu.lockImages = new GameObject[10];
            for (int i = 0; i < 10; i++) menu.lockImages[i] = Make("Lock " + (i + 1));
            menu.mainMenuPanelButtons = Make("Buttons Panel");
            menu.mainMenuPanelButtons.transform.localPosition = new Vector3(900, 0, 0);
        }
        if (scene != 2) return;
        game = Make("Gameplay").AddComponent<Gameply_Menu>();
        levels = new GameObject[10];
        for (int i = 0; i < 10; i++) typeof(Gameply_Menu).GetField("Lev_" + (i + 1)).SetValue(game, levels[i] = Make("Level " + (i + 1), true, game.gameObject));
        game.directionalLight = Make("Directional Light");
        game.directionalLight.AddComponent<Light>();

        var buttons = Make("Buttons").AddComponent<HandlingButtons>();
        buttons._pauseButton = Make("Pause Button");
        canvas = Make("Canvas").AddComponent<CanvasControl>();
        canvas.PausePanel = Make("Pause Panel", false);
        canvas.handler = buttons;
        timer = Make("Timer").AddComponent<Timer>();
        timer.timeText = Make("Time Text").AddComponent<Text>();
        timer.levelFail = Make("Level Fail Panel", false);
        timer.handler = buttons;
        timer.startTime = 120;

        var body = Make("Car", true, levels[0]);
        body.tag = "Player";
        body.AddComponent<VehicleController>();
        body.AddComponent<Rigidbody>();
        body.AddComponent<RCCCarControllerV2>();
        body.AddComponent<AudioSource>().enabled = false;
        car = body.AddComponent<BoxCollider>();
        zone = Make("Completion Zone", true, levels[0]).AddComponent<levelCompletion>();
        zone._buttonHandler = buttons;
        zone._barCompletion = Make("Completion Bar", false);
        Make("Fill", true, zone._barCompletion).AddComponent<Image>().fillAmount = 0;
        zone._levelCompletePanel = Make("Level Complete Panel", false);
    }
}
