/*
 * Homing missile: its smoke and flare start hidden, and a coroutine sets the fire flag after three
 * seconds. From then on, each frame turns on the effects, turns the missile toward the target car
 * and moves it forward.
 */
using System.Collections;
using UnityEngine;

public class LookAtChaserMissile : MonoBehaviour
{
    public GameObject _targetCar;
    bool _isFire;
    public GameObject _missileSmoke;
    public GameObject _missileFireFlare;

    void Start()
    {
        _missileSmoke.SetActive(false);
        _missileFireFlare.SetActive(false);
        StartCoroutine(fireMissile());
    }

    void Update()
    {
        if (_isFire)
        {
            _missileSmoke.SetActive(true);
            _missileFireFlare.SetActive(true);
            // Turning before the step makes the forward move head at the car's current position,
            // so the missile keeps chasing it. The speed is 170 units per second, scaled by frame
            // time.
            transform.LookAt(_targetCar.transform.position);
            transform.Translate(Vector3.forward * Time.deltaTime * 170);
        }
    }

    IEnumerator fireMissile()
    {
        yield return new WaitForSeconds(3f);
        _isFire = true;
    }
}
