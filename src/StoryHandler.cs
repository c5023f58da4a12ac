/*
 * Plays a timed intro sequence. The camera fades in and the helicopter story shows for 19 seconds,
 * then a fade out hands over to the injured-soldiers story for 10 seconds. A last fade out is
 * followed by loading the scene at build index 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class StoryHandler : MonoBehaviour
{
    public GameObject _HelicopterIncomingStory;
    public GameObject _InjuredSoildersStory;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(story());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    IEnumerator story()
    {
        iTween.CameraFadeAdd();
        iTween.CameraFadeFrom(iTween.Hash("time", 0.9, "amount", 1));
        // Each wait includes the fade that starts just before it: 0.9 s inside the 19 s, and 2.5 s
        // inside each 3 s. The switches therefore happen only after a fade has finished.
        yield return new WaitForSeconds(19);
        iTween.CameraFadeAdd();
        iTween.CameraFadeTo(iTween.Hash("time", 2.5f, "amount", 1));
        yield return new WaitForSeconds(3f);
        _HelicopterIncomingStory.SetActive(false);
        // Removing the overlay makes the second story visible, which is why the next fade adds it
        // again first.
        iTween.CameraFadeDestroy();
        _InjuredSoildersStory.SetActive(true);
        yield return new WaitForSeconds(10);
        iTween.CameraFadeAdd();
        iTween.CameraFadeTo(iTween.Hash("time", 2.5f, "amount", 1));
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene(1);
    }
}
