/*
 * When an object tagged "Player" hits this body, the blast appears, the colliding object is
 * deactivated, this rigidbody gets an upward push and its audio starts; the fire appears after the
 * slow motion.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BelowCarWithMissile : MonoBehaviour
{
    public GameObject _blast;
    public GameObject _fire;
    private Rigidbody _rbTruck;
	// Use this for initialization
	void Start () {
	    // Cached here because OnCollisionEnter uses it.
	    _rbTruck = gameObject.GetComponent<Rigidbody>();
	}
    void OnCollisionEnter(Collision col)
    {


        if (col.collider.gameObject.tag == "Player")
        {
            Debug.Log("---->> Heli Missile Collide with the car..!!");
            _blast.SetActive(true);
            col.gameObject.SetActive(false);
            _rbTruck.AddForceAtPosition(new Vector3(0f, 20f, 0f), Vector3.zero);
            gameObject.GetComponent<AudioSource>().enabled = true;
            StartCoroutine(SlowMotion());

        }
    }

       IEnumerator SlowMotion()
       {
           Time.timeScale = 0.2f;
            // At a 0.2 time scale, this scaled one-second wait takes about five real seconds.
            yield return new WaitForSeconds(1f);
            Time.timeScale = 1f;
            _fire.SetActive(true);

       }
}
