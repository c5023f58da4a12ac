/*
 * Pause-menu and level-end buttons for the gameplay scene. Each handler sets the global
 * Time.timeScale and AudioListener.volume together, because both persist across scene loads; Pause
 * sets them to 0 and every other button restores them to 1 before going on.
 */
using UnityEngine;

public class CanvasControl : MonoBehaviour
{
	public GameObject PausePanel;
    public HandlingButtons handler;


    void Start()
    {
        // Time.timeScale is global and a pause or level end leaves it at 0, so it is reset
        // whenever this scene starts.
        Time.timeScale = 1;

        AdsManager.Instance.DestroyNativeLargeTopLeft();
    }
    void Update()
    {
    }

    public void Pause()
    {
        PausePanel.SetActive(true);
        AudioListener.volume = 0;
        Time.timeScale = 0;
        handler.Hide();

        AdsManager.Instance.ShowHeyzapAdmobUnityApplovin();
    }

    public void Restart ()
	{
        AudioListener.volume = 1;
        Time.timeScale = 1;
        PausePanel.SetActive(false);
        // Reloads the current scene by its build index.
        Application.LoadLevel(Application.loadedLevel);

        
    }
    public void Main_Menu ()
	{
        AudioListener.volume = 1;
        Time.timeScale = 1;
        Application.LoadLevel (0);
        AdsManager.Instance.DestroyNativeSmallTopLeft();
	}

    public void Resume ()
	{
        AudioListener.volume = 1;
        Time.timeScale = 1;
        handler.Active ();
        PausePanel.SetActive(false);

    }
    public void Next()
    {
        AudioListener.volume = 1; 
        Time.timeScale = 1;
        // LevelSelected is a static field, so the increment survives the scene load. After level
        // 10 there is no next level: it stays 10 and the main menu is loaded.
        MainMenu.LevelSelected ++;
        if (MainMenu.LevelSelected >=1 && MainMenu.LevelSelected <= 10) {
            Application.LoadLevel (2);
        } else {
            MainMenu.LevelSelected --;
            Main_Menu ();
        }
    }

}
