/*
 * Caches the car's Rigidbody and RCC controller in Start so that other code can fetch them. It can
 * also move the car to a transform's position and freeze its physics.
 */
using UnityEngine;

public class VehicleController : MonoBehaviour
{
    Rigidbody _rigidBody;
    RCCCarControllerV2 _rccController;

    void Start()
    {
        _rigidBody = GetComponent<Rigidbody>();
        _rccController = GetComponent<RCCCarControllerV2>();
    }

    public Rigidbody getRigidBody()
    {
        return _rigidBody;
    }

    public RCCCarControllerV2 getRCCController()
    {
        return _rccController;
    }

    /// <summary>
    /// Copies position only, not rotation. It relies on Start having already run, since _rigidBody
    /// is assigned there.
    /// </summary>
    public void setPosition(Transform tr)
    {
        gameObject.transform.position = tr.position;
        // A kinematic body ignores forces until something turns this off again.
        _rigidBody.isKinematic = true;
    }

    void Update()
    {
       
    }
}
