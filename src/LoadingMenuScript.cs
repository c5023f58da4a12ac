/*
 * Shows two native ads, waits ten seconds, shows a splash ad and then loads the scene at build
 * index 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingMenuScript : MonoBehaviour
{

	// Use this for initialization
	void Start () {
		StartCoroutine(LoadingScreen());
		AdsManager.Instance.ShownativeaddLargeTopLeft();
		AdsManager.Instance.ShownativeaddLargeTopRight();
	}

	// Update is called once per frame
	void Update () {
		
	}
    IEnumerator LoadingScreen()
	{
		// This wait uses scaled time.
		yield return new WaitForSeconds (10f);
	    AdsManager.Instance.ShowStartappSplash();
		SceneManager.LoadScene(1);
	}
}
