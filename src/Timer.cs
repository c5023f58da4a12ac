/*
 * Shows a countdown as minutes:seconds. When it reaches zero the level fails: time is frozen, this
 * timer and the buttons are hidden, the failure panel appears and an interstitial is requested.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    public Text timeText;
    public GameObject levelFail;
    public float startTime;
    public static bool stop;
    public HandlingButtons handler;

    void Start()
    {

    }

    void Update()
    {
        // Scaled delta time means the countdown pauses whenever the time scale is zero.
        startTime -= Time.deltaTime;
        // Example: 125.4 s shows "2:5". Whole seconds are shown, not padded, so 59.6 shows "0:59".
        string minutes = ((int)startTime / 60).ToString();
        string seconds = ((int)startTime % 60).ToString();
        timeText.text = minutes + ":" + seconds;


        if (startTime <= 0)
        {
            Time.timeScale = 0;
            // Deactivating this object stops its Update, so the failure branch runs only once.
            gameObject.SetActive(false);
            handler.Hide();
            levelFail.SetActive(true);
            AdsManager.Instance.ShowInterstitial();
            
        }
    }
}
