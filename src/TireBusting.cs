/*
 * Any collider entering this trigger plays the burst sound and starts slow motion. The slow motion
 * ends in level failure, with time and audio stopped and an interstitial requested.
 */
using System.Collections;
using UnityEngine;

public class TireBusting : MonoBehaviour
{
    public HandlingButtons _buttonHandler;
    public GameObject _levelFailPanel;

    void Start()
    {
        
    }

    void OnTriggerEnter(Collider col)
    {
        Debug.Log("--->> Tire on Spikes..!!");
        GetComponent<AudioSource>().enabled = true;
        StartCoroutine(TimeController());
    }

    IEnumerator TimeController()
    {
        // At 0.3 speed, the 1.5 s wait is counted in scaled time, so it lasts about 1.5 / 0.3 = 5
        // real seconds.
        Time.timeScale = 0.3f;
        yield return new WaitForSeconds(1.5f);
        Time.timeScale = 1;
        _levelFailPanel.SetActive(true);
        _buttonHandler.Hide();
        Time.timeScale = 0;
        AudioListener.volume = 0;
        AdsManager.Instance.ShowInterstitial();
    }

    void Update()
    {
        
    }
}
