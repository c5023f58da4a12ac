/*
 * Each frame moves the object backward at 6 units per second. The large propeller spins about Y at
 * 900 degrees per second (90 × 10) and the small one about X at 1000.
 */
using UnityEngine;

public class PropellerMovement : MonoBehaviour
{
    public GameObject _largePropeller;
    public GameObject _smallPropeller;

    void Start()
    {

    }

    void Update()
    {
        gameObject.transform.Translate(Vector3.back * Time.deltaTime * 6f);
        _largePropeller.transform.Rotate(new Vector3(0, 90 * Time.deltaTime * 10, 0));
        _smallPropeller.transform.Rotate(new Vector3(Time.deltaTime * 1000, 0, 0));
    }
}
