/*
 * When a collider tagged "Player" enters this trigger, physics is switched on for the stones so
 * that they fall.
 */
using UnityEngine;

public class RollingStone : MonoBehaviour
{
    public GameObject[] stones;

    void Start()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("Player"))
        {
            dropStones();
        }
    }

    void dropStones()
    {
        // Only the first three entries are released, so the array needs at least three elements
        // with a Rigidbody each. Any further entries are ignored.
        for (int i = 0; i < 3; i++)
        {
            Debug.Log("DROPING STONE....!!!!");
            stones[i].GetComponent<Rigidbody>().isKinematic = false;
        }
    }

    void Update()
    {

    }
}
