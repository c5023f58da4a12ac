/*
 * Completion zone that spins slowly. While something stays inside its trigger, a bar fills.
 * Leaving the trigger resets the bar, and a full bar completes the level: progress is saved and
 * the game is paused.
 */
using UnityEngine;
using UnityEngine.UI;

public class levelCompletion : MonoBehaviour
{
    public HandlingButtons _buttonHandler;
    public GameObject _barCompletion;
    public GameObject _levelCompletePanel;


    void Start()
    {
      
    }


    /// <summary>
    /// There is no tag check, so any collider fills the bar, and this runs per collider on each
    /// physics step.
    /// </summary>
    void OnTriggerStay(Collider obj)
    {
        if (!_barCompletion.gameObject.activeSelf)
        {
            _barCompletion.gameObject.SetActive(true);
        }

        // The fill image is the bar's first child. At 0.003 per step with a 0.02 s fixed step, a
        // full fill takes 334 steps, about 6.7 seconds.
        if (_barCompletion.transform.GetChild(0).GetComponent<Image>().fillAmount < 1.0f)
        {
            _barCompletion.transform.GetChild(0).GetComponent<Image>().fillAmount += 0.003f;

        }
        else
        {
            _levelCompletePanel.SetActive(true);
            AdsManager.Instance.ShowUnityAdmobApplovinStartapp();
            _buttonHandler.Hide();
            AudioListener.volume = 0;
            // A zero time scale halts physics steps, so this branch runs once.
            Time.timeScale = 0;

            // Saves key "levelN" = 1 for the chosen level. Values outside 1 to 10 save nothing.
            if (MainMenu.LevelSelected == 1)
            {
                PlayerPrefs.SetInt("level1", 1);
            }
            else if (MainMenu.LevelSelected == 2)
            {
                PlayerPrefs.SetInt("level2", 1);
            }
            else if (MainMenu.LevelSelected == 3)
            {
                PlayerPrefs.SetInt("level3", 1);
            }
            else if (MainMenu.LevelSelected == 4)
            {
                PlayerPrefs.SetInt("level4", 1);
            }
            else if (MainMenu.LevelSelected == 5)
            {
                PlayerPrefs.SetInt("level5", 1);
            }
            else if (MainMenu.LevelSelected == 6)
            {
                PlayerPrefs.SetInt("level6", 1);
            }
            else if (MainMenu.LevelSelected == 7)
            {
                PlayerPrefs.SetInt("level7", 1);
            }
            else if (MainMenu.LevelSelected == 8)
            {
                PlayerPrefs.SetInt("level8", 1);
            }
            else if (MainMenu.LevelSelected == 9)
            {
                PlayerPrefs.SetInt("level9", 1);
            }
            else if (MainMenu.LevelSelected == 10)
            {
                PlayerPrefs.SetInt("level10", 1);
            }
        }
    }
    void OnTriggerExit(Collider obj)
    {
        if (_barCompletion.gameObject.activeSelf)
        {
            // Progress is reset on leaving, so the bar has to fill in one continuous stay.
            _barCompletion.transform.GetChild(0).GetComponent<Image>().fillAmount = 0;
            _barCompletion.gameObject.SetActive(false);
        }
    }

    void Update()
    {
        // Spins at 25 degrees per second about Y. The spin stops while the time scale is zero.
        transform.Rotate(new Vector3(0, 25 * Time.deltaTime, 0));
    }
}
