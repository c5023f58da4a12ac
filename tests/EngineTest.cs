using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from a fresh stand-in engine, which builds the scenes as the example does;
/// helpers build wired objects as the inspector would.</summary>
public abstract class EngineTest
{
    static EngineTest() { Host.SceneLoaded += Scenes.Build; }

    protected EngineTest()
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        MainMenu.LevelSelected = 0;
    }

    protected static GameObject Go(string name, bool active = true)
    {
        var go = new GameObject(name);
        go.SetActive(active);
        return go;
    }

    protected static T Add<T>() where T : Component, new() => new GameObject(typeof(T).Name).AddComponent<T>();

    /// <summary>Runs frames of 0.1 s for the given real seconds.</summary>
    protected static void Run(double seconds)
    {
        for (int i = 0; i < Math.Round(seconds * 10); i++) Host.Frame(0.1f);
    }

    protected static string Output(Action act)
    {
        var old = Console.Out;
        var text = new StringWriter();
        Console.SetOut(text);
        try { act(); } finally { Console.SetOut(old); }
        return text.ToString();
    }

    /// <summary>The main menu scene, started.</summary>
    protected static MainMenu Menu()
    {
        Scenes.Build(1);
        Host.Frame(0);
        return Scenes.menu;
    }

    protected static HandlingButtons Buttons()
    {
        var buttons = Add<HandlingButtons>();
        buttons._pauseButton = Go("pause");
        return buttons;
    }

    /// <summary>Level 1's car in the gameplay scene, started.</summary>
    protected static GameObject Car()
    {
        Scenes.Build(2);
        Host.Frame(0);
        return Scenes.car.gameObject;
    }

    protected static Collision Hit(GameObject other, Vector3 point) => new Collision(other.GetComponent<Collider>() ?? other.AddComponent<BoxCollider>(), point);

    protected static void AssertNear(Vector3 expected, Vector3 actual)
    {
        Assert.True((expected - actual).magnitude < 0.01f, $"expected {expected}, got {actual}");
    }
}
