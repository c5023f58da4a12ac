// The game's scenes by build index, as Unity would load them: 0 the loading screen, 1 the main menu,
// 2 the gameplay. Scenes are not written; this builds each one's objects and wires their public
// fields as the inspector would.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static MainMenu menu;
    public static Gameply_Menu game;
    public static GameObject[] levels;
    public static Timer timer;
    public static levelCompletion zone;
    public static Collider car;
    public static CanvasControl canvas;

    static GameObject Make(string name, bool active = true, GameObject parent = null)
    {
        var go = new GameObject(name);
        if (parent) go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    public static void Build(int scene)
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
