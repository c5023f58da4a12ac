/*
 * Drives the menu-side scripts through their timers and button handlers, then checks scene loads,
 * panel visibility, saved preferences and audio state. Each timer is checked just before and just
 * after its expected moment, and quitting or opening the store is checked through the text these
 * calls print.
 */
using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
    [Fact]
    public void StoryFadesInTellsBothStoriesAndLoadsTheMenuAt35Seconds()
    {
        var story = Add<StoryHandler>();
        story._HelicopterIncomingStory = Go("helicopter");
        story._InjuredSoildersStory = Go("injured", false);
        // Opacity is 1 at the start and 0 after one second, which is the fade-in. By 21 s it has
        // climbed partway back, to between 0.5 and 0.9.
        Host.Frame(0);
        Assert.Equal(1, iTween.Opacity);
        Run(1);
        Assert.Equal(0, iTween.Opacity);
        Run(20);
        Assert.InRange(iTween.Opacity, 0.5f, 0.9f);
        Assert.True(story._HelicopterIncomingStory.activeSelf);
        // At about 22.2 s the helicopter story gives way to the injured soldiers' story, and the
        // camera fade has been cleared.
        Run(1.2);
        Assert.False(story._HelicopterIncomingStory.activeSelf);
        Assert.True(story._InjuredSoildersStory.activeSelf);
        Assert.Null(iTween.cameraFade);
        // The menu, scene index 1, must load between 34.8 s and 35.2 s in total.
        Run(12.6);
        Assert.Equal(0, Application.loadedLevel);
        Run(0.4);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void LoadingScreenLoadsTheMenuAfterTenSeconds()
    {
        Add<LoadingMenuScript>();
        // Same bracket as the story: scene 1 must load between 9.8 s and 10.2 s.
        Run(9.8);
        Assert.Equal(0, Application.loadedLevel);
        Run(0.4);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void MenuSlidesItsButtonsInAndSwitchesPanels()
    {
        var menu = Menu();
        // At 0.7 s the button strip is still sliding, somewhere between x = 899 and 451; by 1.5 s
        // it rests at x = 450.
        Run(0.7);
        Assert.InRange(menu.mainMenuPanelButtons.transform.localPosition.x, 451, 899);
        Run(0.8);
        AssertNear(new Vector3(450, 0, 0), menu.mainMenuPanelButtons.transform.localPosition);

        menu.Play();
        Assert.False(menu.MainPanel.activeSelf);
        Assert.True(menu.LevelSelection.activeSelf);
        menu.Back();
        Assert.True(menu.MainPanel.activeSelf);
        Assert.False(menu.LevelSelection.activeSelf);
        Assert.True(menu.GetComponent<AudioSource>().isPlaying);
        menu.About();
        Assert.True(menu.Instructions.activeSelf);
        menu.Backnew();
        Assert.False(menu.Instructions.activeSelf);
        Assert.True(menu.MainPanel.activeSelf);

        // Escape opens the quit panel only on a frame after the key press; the frame before shows
        // it still closed.
        Host.Frame(0.1f);
        Assert.False(menu.Quitpanel.activeSelf);
        Host.Press(KeyCode.Escape);
        Host.Frame(0.1f);
        Assert.True(menu.Quitpanel.activeSelf);
        menu.No();
        Assert.False(menu.Quitpanel.activeSelf);
        Assert.Contains("Application.Quit", Output(menu.Yes));
        Assert.Contains("OpenURL https://play.google.com/", Output(menu.More));
    }

    [Fact]
    public void SavedProgressUnlocksOnlyItsLevelAndRedirectOpensLevelSelectionOnce()
    {
        // A stored 1 for level4 unlocks index 3, while a stored 2 for level7 leaves index 6
        // locked.
        PlayerPrefs.SetInt("level4", 1);
        PlayerPrefs.SetInt("level7", 2);
        PlayerPrefs.SetInt("ReDirect", 1);
        var menu = Menu();
        for (int i = 0; i < 10; i++) Assert.Equal(i != 3, menu.lockImages[i].activeSelf);
        Assert.True(menu.LevelSelection.activeSelf);
        // ReDirect is set back to 0 once it has been used, so a second Menu() opens on the main
        // panel.
        Assert.Equal(0, PlayerPrefs.GetInt("ReDirect"));
        Assert.False(Menu().LevelSelection.activeSelf);
    }

    [Fact]
    public void SoundButtonsPauseAndResumeTheListener()
    {
        var menu = Menu();
        // SoundOn pauses the listener and swaps to the SOundOff button, and SoundOff undoes both.
        menu.SoundOn();
        Assert.True(AudioListener.pause);
        Assert.False(menu.SOundOn.activeSelf);
        Assert.True(menu.SOundOff.activeSelf);
        menu.SoundOff();
        Assert.False(AudioListener.pause);
        Assert.True(menu.SOundOn.activeSelf);
        Assert.False(menu.SOundOff.activeSelf);

        // Adding musicONOFF pauses the listener and sets the static isMuted flag; deactivating its
        // object clears both.
        var toggle = Add<musicONOFF>();
        Assert.True(AudioListener.pause);
        Assert.True(musicONOFF.isMuted);
        toggle.gameObject.SetActive(false);
        Assert.False(AudioListener.pause);
        Assert.False(musicONOFF.isMuted);
    }

    [Fact]
    public void BackKeyQuitsSinceNoAdTakesIt()
    {
        Add<StartAppBackPlugin>();
        // A plain frame must not quit, but the frame after Escape must.
        Assert.DoesNotContain("Application.Quit", Output(() => Host.Frame(0.1f)));
        Host.Press(KeyCode.Escape);
        Assert.Contains("Application.Quit", Output(() => Host.Frame(0.1f)));
    }
}
