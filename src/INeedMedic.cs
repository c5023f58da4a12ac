using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class INeedMedic : MonoBehaviour
{

	// Use this for initialization
	void Start () {
	    StartCoroutine(callingINeedMedic());
	}

     IEnumerator callingINeedMedic()
    {
        // Scaled seconds, so a slowed or zero timeScale delays the call.
        yield return new WaitForSeconds(4);
        gameObject.GetComponent<AudioSource>().enabled = true;
    }
	// Update is called once per frame
	void Update () {
		
	}
}
