using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests : EngineTest
{
    [Theory]
    [InlineData("Three", 3, 0.1f)]
    [InlineData("One", 1, 0.8f)]
    [InlineData("Two", 2, 0.5f)]
    [InlineData("Four", 4, 0.2f)]
    [InlineData("Five", 5, 0.2f)]
    [InlineData("Six", 6, 0.1f)]
    [InlineData("Seven", 7, 0.1f)]
    [InlineData("Eight", 8, 0.1f)]
    [InlineData("Nine", 9, 0.1f)]
    [InlineData("Ten", 10, 0.1f)]
    public void PickedLevelIsTheOnlyRootShownWithItsLight(string button, int level, float intensity)
    {
        var menu = Menu();
        typeof(MainMenu).GetMethod("Level" + button).Invoke(menu, null);
        Assert.True(menu.Loading.activeSelf);
        Host.Frame(0.1f);
        Assert.Equal(2, Application.loadedLevel);
        Host.Frame(0.1f);
        for (int i = 1; i <= 10; i++) Assert.Equal(i == level, Scenes.levels[i - 1].activeSelf);
        Assert.Equal(intensity, Scenes.game.directionalLight.GetComponent<Light>().intensity);
    }

    [Fact]
    public void LevelOutsideOneToTenChangesNothing()
    {
        MainMenu.LevelSelected = 11;
        Scenes.Build(2);
        Scenes.levels[1].SetActive(false);
        Host.Frame(0.1f);
        for (int i = 0; i < 10; i++) Assert.Equal(i != 1, Scenes.levels[i].activeSelf);
        Assert.Equal(1, Scenes.game.directionalLight.GetComponent<Light>().intensity);
    }

    [Fact]
    public void PauseFreezesAndMutesAndResumeUndoesIt()
    {
        Scenes.Build(2);
        Host.Frame(0);
        var canvas = Scenes.canvas;
        canvas.Pause();
        Assert.True(canvas.PausePanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        Assert.False(canvas.handler._pauseButton.activeSelf);
        canvas.Resume();
        Assert.False(canvas.PausePanel.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        Assert.True(canvas.handler._pauseButton.activeSelf);
    }

    [Fact]
    public void PauseMenuLoadsScenes()
    {
        Application.LoadLevel(2);
        Host.Frame(0);
        var canvas = Scenes.canvas;
        canvas.Pause();
        canvas.Restart();
        Host.Frame(0);
        Assert.False(canvas.gameObject);
        Assert.NotSame(canvas, Scenes.canvas);
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);

        MainMenu.LevelSelected = 4;
        canvas = Scenes.canvas;
        canvas.Next();
        Host.Frame(0);
        Assert.False(canvas.gameObject);
        Assert.Equal(5, MainMenu.LevelSelected);

        Scenes.canvas.Main_Menu();
        Host.Frame(0);
        Assert.Equal(0, Application.loadedLevel);

        Application.LoadLevel(2);
        Host.Frame(0);
        MainMenu.LevelSelected = 10;
        Scenes.canvas.Next();
        Host.Frame(0);
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(10, MainMenu.LevelSelected);
    }

    [Fact]
    public void SteeringModeSwitchesOnlyTheActiveLevelsVehicle()
    {
        var steering = Add<ButtonSteeringHandler>();
        steering._levels = new GameObject[10];
        steering._militaryVehicle = new GameObject[10];
        for (int i = 0; i < 10; i++)
        {
            steering._levels[i] = Go("level" + i, i == 2);
            steering._militaryVehicle[i] = Go("vehicle" + i);
            steering._militaryVehicle[i].AddComponent<RCCCarControllerV2>();
        }
        steering.steeringButton();
        for (int i = 0; i < 10; i++) Assert.Equal(i == 2, steering._militaryVehicle[i].GetComponent<RCCCarControllerV2>().steeringWheelControl);
        steering._militaryVehicle[5].GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
        steering.leftrightButton();
        for (int i = 0; i < 10; i++) Assert.Equal(i == 5, steering._militaryVehicle[i].GetComponent<RCCCarControllerV2>().steeringWheelControl);
    }

    [Fact]
    public void CompletionBarFillsWhileTheCarStaysEmptiesWhenItLeavesAndCompletesWhenFull()
    {
        MainMenu.LevelSelected = 7;
        Scenes.Build(2);
        var zone = Scenes.zone;
        var fill = zone._barCompletion.transform.GetChild(0).GetComponent<Image>();
        var car = Scenes.car;

        zone.gameObject.SendMessage("OnTriggerStay", car);
        Assert.True(zone._barCompletion.activeSelf);
        Assert.Equal(0.003f, fill.fillAmount, 5);
        zone.gameObject.SendMessage("OnTriggerExit", car);
        Assert.False(zone._barCompletion.activeSelf);
        Assert.Equal(0, fill.fillAmount);

        for (int i = 0; i < 334; i++) zone.gameObject.SendMessage("OnTriggerStay", car);
        Assert.Equal(1, fill.fillAmount);
        Assert.False(zone._levelCompletePanel.activeSelf);
        zone.gameObject.SendMessage("OnTriggerStay", car);
        Assert.True(zone._levelCompletePanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        Assert.False(zone._buttonHandler._pauseButton.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("level7"));
    }

    [Fact]
    public void FinishCompletesAndSavesAndFallFailsWhileOtherTagsDoNothing()
    {
        var level = Car().AddComponent<Level1>();
        MainMenu.LevelSelected = 9;
        level.LevelCompletePanel = Go("complete", false);
        level.LevelFailPanel = Go("fail", false);
        var other = Go("rock");
        level.OnCollisionEnter(Hit(other, Vector3.zero));
        level.OnTriggerEnter(other.GetComponent<Collider>());
        Assert.False(level.LevelCompletePanel.activeSelf);
        Assert.False(level.LevelFailPanel.activeSelf);
        Assert.Equal(1, Time.timeScale);

        var finish = Go("finish");
        finish.tag = "level1finish";
        level.gameObject.SendMessage("OnCollisionEnter", Hit(finish, Vector3.zero));
        Assert.True(level.LevelCompletePanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, PlayerPrefs.GetInt("level9"));

        var water = Go("water");
        water.tag = "gameOver1";
        level.gameObject.SendMessage("OnTriggerEnter", Hit(water, Vector3.zero).collider);
        Assert.True(level.LevelFailPanel.activeSelf);
    }

    [Fact]
    public void CountdownShowsMinutesAndSecondsAndFailsOnceAtZero()
    {
        Scenes.Build(2);
        var timer = Scenes.timer;
        timer.startTime = 125.5f;
        Host.Frame(0.1f);
        Assert.Equal("2:5", timer.timeText.text);
        timer.startTime = 59.7f;
        Host.Frame(0.1f);
        Assert.Equal("0:59", timer.timeText.text);
        timer.startTime = 0.5f;
        Run(0.4);
        Assert.False(timer.levelFail.activeSelf);
        Run(0.2);
        Assert.True(timer.levelFail.activeSelf);
        Assert.False(timer.gameObject.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.False(timer.handler._pauseButton.activeSelf);
        timer.levelFail.SetActive(false);
        Time.timeScale = 1;
        Run(1);
        Assert.False(timer.levelFail.activeSelf);
    }

    [Fact]
    public void TiltPressesThePedalAboveAndReleasesItBelowTheBand()
    {
        var tilt = Add<VRTiltControl>();
        tilt.gasPedalTilt = Add<RCCUIController>();
        foreach (var (z, pressed) in new[] { (0.5f, true), (0.25f, true), (0.1f, false), (0.25f, false) })
        {
            Input.acceleration = new Vector3(0, 0, z);
            Host.Frame(0.1f);
            Assert.Equal(pressed, tilt.gasPedalTilt.pressed);
        }
    }

    [Fact]
    public void TiltColoursFollowZAndXBandsWithXOverZ()
    {
        var tilt = Add<TiltScript>();
        var renderer = tilt.gameObject.AddComponent<MeshRenderer>();
        foreach (var (x, z, colour) in new[] { (0.1f, 0.5f, Color.black), (0.1f, 0.25f, Color.black), (0.1f, 0.1f, Color.gray), (0.5f, 0.5f, Color.red), (-0.1f, 0.1f, Color.blue) })
        {
            Input.acceleration = new Vector3(x, 0, z);
            Host.Frame(0.1f);
            Assert.Equal(colour, renderer.material.color);
        }
    }
}
