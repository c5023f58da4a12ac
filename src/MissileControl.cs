/*
 * Straight-flying missile: its effects start hidden, and a coroutine waits three seconds before
 * setting the fire flag and enabling the AudioSource. From then on, each frame moves it along its
 * local forward at 170 units per second, with no steering.
 */
using System.Collections;
using UnityEngine;

public class MissileControl : MonoBehaviour
{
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
            gameObject.transform.Translate(Vector3.forward * Time.deltaTime * 170);
        }
    }

    IEnumerator fireMissile()
    {
        yield return new WaitForSeconds(3f);
        _isFire = true;
        GetComponent<AudioSource>().enabled = true;
    }
}
