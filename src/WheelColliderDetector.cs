/*
 * Logs the name of each object this one collides with, for inspecting contacts.
 */
using UnityEngine;

public class WheelColliderDetector : MonoBehaviour
{
    void Start()
    {
        
    }

    void OnCollisionEnter(Collision c)
    {
         Debug.Log(c.collider.gameObject.name);
    }

    void Update()
    {
        
    }
}
