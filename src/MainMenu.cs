/*
 * Runs the main menu scene: it slides the button panel in, restores saved progress and switches
 * between the main, level-selection, instructions and quit panels. Progress lives in PlayerPrefs
 * as integer flags level1 to level10, written by Level1 on completion and read here once in Start.
 * A level button stores its number in the static LevelSelected and loads scene 2, where
 * Gameply_Menu reads it.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour
{
    public GameObject MainPanel;
    public GameObject LevelSelection;
    public GameObject Quitpanel;
    public GameObject Loading;
    public GameObject Instructions;
    public GameObject SOundOn;
    public GameObject SOundOff;
    /// <summary>
    /// Static, so it survives scene loads; it is 0 until a level button sets it, and
    /// CanvasControl.Next changes it in place.
    /// </summary>
    public static int LevelSelected;
    /// <summary>
    /// Index i corresponds to key level(i+1); all ten entries must be assigned, since Start indexes
    /// 0 to 9 directly.
    /// </summary>
    public GameObject[] lockImages;

    public GameObject mainMenuPanelButtons;



    void Start()
    {
        

        AdsManager.Instance.DestroyNativeLargeTopRight();
        //starting screen button movement from right side
        iTween.MoveTo(mainMenuPanelButtons, iTween.Hash("x", 450, "time", 1.5f, "islocal", true));

        // ReDirect is a one-shot flag: when it is 1 the menu opens straight on level selection and
        // clears it, so the next visit starts normally. A missing key reads as 0.
        if (PlayerPrefs.GetInt("ReDirect") == 1)
        {

            LevelSelection.SetActive(true);
            PlayerPrefs.SetInt("ReDirect", 0);

        }

        // lock
        if (PlayerPrefs.GetInt("level1") == 1)
        {
            lockImages[0].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level2") == 1)
        {
             lockImages[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level3") == 1)
        {
            lockImages[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level4") == 1)
        {
            lockImages[3].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level5") == 1)
        {
            lockImages[4].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level6") == 1)
        {
            lockImages[5].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level7") == 1)
        {
            lockImages[6].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level8") == 1)
        {
           lockImages[7].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level9") == 1)
        {
           lockImages[8].SetActive(false);
        }
        if (PlayerPrefs.GetInt("level10") == 1)
        {
            lockImages[9].SetActive(false);
        }


    }
    void Update()
    {

        // Escape, the Android back button, opens the quit panel over whatever is showing without
        // closing other panels.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Quitpanel.SetActive(true);
            AdsManager.Instance.ShowUnityAddAndHeyzapp();

        }




    }
    public void Play()
    {
        MainPanel.SetActive(false);
        LevelSelection.SetActive(true);


    }
    public void Back()
    {
        this.GetComponent<AudioSource>().Play();
        LevelSelection.SetActive(false);
        MainPanel.SetActive(true);


        AdsManager.Instance.ShowAppLovinStartapp();
    }
    public void Backnew()
    {
        this.GetComponent<AudioSource>().Play();
        Instructions.SetActive(false);
        MainPanel.SetActive(true);

        AdsManager.Instance.ShowAppLovin();
    }
    /// <summary>
    /// Pauses all audio through the listener and swaps the two toggle objects; SoundOff below
    /// undoes both.
    /// </summary>
    public void SoundOn()
    {
        this.GetComponent<AudioSource>().Play();
        AudioListener.pause = true;
        SOundOn.SetActive(false);
        SOundOff.SetActive(true);

    }
    public void SoundOff()
    {
        this.GetComponent<AudioSource>().Play();
        AudioListener.pause = false;
        SOundOff.SetActive(false);
        SOundOn.SetActive(true);

    }
    public void More()
    {
        this.GetComponent<AudioSource>().Play();
        this.GetComponent<AudioSource>().Play();
        // Plays the click sound, then opens an external store search page.
        Application.OpenURL("https://play.google.com/store/search?q=quamezo&c=apps");
    }
    public void About()
    {
        this.GetComponent<AudioSource>().Play();
        this.GetComponent<AudioSource>().Play();
        Instructions.SetActive(true);
    }
    public void Yes()
    {

        Application.Quit();
    }

    public void No()
    {
        this.GetComponent<AudioSource>().Play();
        Quitpanel.SetActive(false);
        MainPanel.SetActive(true);

    }
    #region
    /// <summary>
    /// Each level button hides selection, shows the loading panel, loads scene 2 and records its
    /// number in LevelSelected; only this one also resets the count key to 0.
    /// </summary>
    public void LevelOne()
    {

        this.GetComponent<AudioSource>().Play();
        PlayerPrefs.SetInt("count", 0);

        LevelSelection.SetActive(false);
        Loading.SetActive(true);
        Application.LoadLevel(2);
        // The assignment after LoadLevel still reaches the new scene, because the scene switch
        // completes after the current frame, before Gameply_Menu.Start runs.
        LevelSelected = 1;
        AdsManager.Instance.ShowInterstitial();



    }



    public void LevelTwo()
    {
        this.GetComponent<AudioSource>().Play();
        LevelSelection.SetActive(false);
        Loading.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 2;
        AdsManager.Instance.ShowInterstitial();


    }
    public void LevelThree()
    {
        this.GetComponent<AudioSource>().Play();
        LevelSelection.SetActive(false);
        Loading.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 3;
        AdsManager.Instance.ShowInterstitial();


    }
    public void LevelFour()
    {
        this.GetComponent<AudioSource>().Play();
        LevelSelection.SetActive(false);
        Loading.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 4;
        AdsManager.Instance.ShowInterstitial();


    }
    public void LevelFive()
    {
        this.GetComponent<AudioSource>().Play();
        LevelSelection.SetActive(false);
        Loading.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 5;
        AdsManager.Instance.ShowInterstitial();


    }
    public void LevelSix()
    {
        this.GetComponent<AudioSource>().Play();
        LevelSelection.SetActive(false);
        Loading.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 6;
        AdsManager.Instance.ShowInterstitial();


    }
    public void LevelSeven()

    {
        this.GetComponent<AudioSource>().Play();
        LevelSelection.SetActive(false);
        Loading.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 7;
        AdsManager.Instance.ShowInterstitial();


    }
    public void LevelEight()
    {
        this.GetComponent<AudioSource>().Play();
        LevelSelection.SetActive(false);
        Loading.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 8;
        AdsManager.Instance.ShowInterstitial();


    }
    public void LevelNine()
    {
        this.GetComponent<AudioSource>().Play();
        LevelSelection.SetActive(false);
        Loading.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 9;
        AdsManager.Instance.ShowInterstitial();


    }
    public void LevelTen()
    {
        this.GetComponent<AudioSource>().Play();
        LevelSelection.SetActive(false);
        Loading.SetActive(true);
        Application.LoadLevel(2);
        LevelSelected = 10;
        AdsManager.Instance.ShowInterstitial();


    }
    #endregion
    IEnumerator Loadingscr()
    {
        yield return new WaitForSeconds(3f);
        Loading.SetActive(false);
        MainPanel.SetActive(true);
    }

}
