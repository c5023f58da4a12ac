/*
 * A mine that blinks its light from Start and, when struck by an object carrying a
 * VehicleController, hides itself, throws the vehicle upward, spawns a blast effect and plays a
 * slow-motion sequence ending in the fail panel, frozen time, muted audio and an interstitial ad.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MineBomb : MonoBehaviour
{
    public GameObject _light;
    public GameObject _blastEffect;
    public GameObject _levelFailPanel;
    public HandlingButtons _buttonHandler;
    // Start is called before the first frame update
    void Start()
    {
       StartCoroutine(blinking());        
    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator blinking()
    {
        // Runs until the coroutine stops, which Unity does when this object is destroyed or
        // deactivated; each on/off cycle lasts two scaled seconds.
        while (true)
        {
             _light.SetActive(false);
            yield return new WaitForSeconds(1f);
            _light.SetActive(true);
            yield return new WaitForSeconds(1f);
        }
    }


    private void OnCollisionEnter(Collision col)
    {
        Debug.Log("On Collison Enter..!!");
        if (col.gameObject.GetComponent<VehicleController>())
        {
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            // Turning the collider off stops further hits from restarting the blast sequence.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            // The upward force is applied at the first contact point, so an off-centre hit also
            // spins the vehicle.
            col.gameObject.GetComponent<VehicleController>().getRigidBody().AddForceAtPosition(new Vector3(0,600000,0), col.contacts[0].point);
            col.gameObject.GetComponent<AudioSource>().enabled = true;
            Instantiate(_blastEffect,col.contacts[0].point,Quaternion.identity);              
            StartCoroutine(TimeController());
        }
    }

    IEnumerator TimeController()
    {

        Time.timeScale = .2f;
        // WaitForSeconds counts scaled time, so at a time scale of 0.2 this wait lasts about 5
        // real seconds.
        yield return new WaitForSeconds(1f);
        Time.timeScale = .8f;
        _levelFailPanel.SetActive(true);
        _buttonHandler.Hide();
        // A time scale of zero freezes physics and every scaled wait, so the game stays paused
        // from here on.
        Time.timeScale=0f;
        AudioListener.volume = 0f;
        AdsManager.Instance.ShowInterstitial();
    }

}
