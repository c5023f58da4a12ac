/*
 * When an object with a VehicleController hits the barrel, the barrel vanishes, launches the
 * vehicle upward from the contact point, enables the vehicle's audio, spawns the blast effect and
 * requests an ad. A coroutine then slows time and, after the delay, shows the fail panel, hides
 * the pause button and freezes time and sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BarrelExplode : MonoBehaviour
{
    public GameObject _blastEffect;
    public HandlingButtons _buttonHandler;
    public GameObject levelFailPanel;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnCollisionEnter(Collision col)
    {


        if (col.gameObject.GetComponent<VehicleController>())
        {
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            // With the collider off, the barrel cannot collide with anything again, so this branch
            // runs only once.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            col.gameObject.GetComponent<VehicleController>()
                .getRigidBody().AddForceAtPosition(new Vector3(0, 650000, 0), col.contacts[0].point);
                col.gameObject.GetComponent<AudioSource>().enabled = true;
            Instantiate(_blastEffect, col.contacts[0].point, Quaternion.identity);

            StartCoroutine(TimeController());
            AdsManager.Instance.ShowHeyzapAdmobUnityApplovin();
            
            
            
        }
    }
    IEnumerator TimeController()
    {
        Time.timeScale = 0.3f;
        // WaitForSeconds counts scaled time, so at a 0.3 time scale this lasts about 3.3 real
        // seconds.
        yield return new WaitForSeconds(1f);
        Time.timeScale = 1f;
        levelFailPanel.SetActive(true);
        _buttonHandler.Hide();
        // The fail panel stays on screen while gameplay and audio are frozen.
        Time.timeScale = 0f;
        AudioListener.volume = 0;
    }
}
