/*
 * Two seconds after start, enables this object's AudioSource so that its sound can begin then. The
 * object must carry an AudioSource.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SoundingMedic : MonoBehaviour
{
    void Start()
    {
        StartCoroutine(callingMedic());
    }

    IEnumerator callingMedic()
    {
        yield return new WaitForSeconds(2);
        GetComponent<AudioSource>().enabled = true;
    }

    void Update()
    {
        
    }
}
