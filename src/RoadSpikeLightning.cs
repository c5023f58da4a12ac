/*
 * Blinks four lights together for as long as the object lives. A coroutine started once turns them
 * all on, waits half a second, turns them off and waits half a second, giving a one-second cycle.
 */
using System.Collections;
using UnityEngine;

public class RoadSpikeLightning : MonoBehaviour
{
    public GameObject _light1;
    public GameObject _light2;
    public GameObject _light3;
    public GameObject _light4;

    void Start()
    {
        StartCoroutine(blinking());
    }

    IEnumerator blinking()
    {
        while (true)
        {
            _light1.SetActive(true);
            _light2.SetActive(true);
            _light3.SetActive(true);
            _light4.SetActive(true);
            // WaitForSeconds counts scaled time, so while the time scale is zero the lights hold
            // whatever state they are in.
            yield return new WaitForSeconds(0.5f);
            _light1.SetActive(false);
            _light2.SetActive(false);
            _light3.SetActive(false);
            _light4.SetActive(false);
            yield return new WaitForSeconds(0.5f);
        }
    }

    void Update()
    {

    }
}
