/*
 * Holds a gas pedal pressed or released from device tilt each frame.
 */
using UnityEngine;

public class VRTiltControl : MonoBehaviour
{
    public RCCUIController gasPedalTilt;
  

    float xAxis;
    float zAxis;

   
    void Start()
    {
    }
    private void Update()
    {
        xAxis = Input.acceleration.x;
        zAxis = Input.acceleration.z;
        VRController();
    }
    private void VRController()
    {
        // z above 0.3 presses and z below 0.2 releases; readings from 0.2 to 0.3 keep the previous
        // state, so small jitter does not toggle it.
        if (zAxis > 0.3f)
        {
            SpeedUp();
        }
        else if (zAxis < 0.2f)
        {
            SpeedDown();
        }
        
    }
    private void SpeedUp()
    {
        gasPedalTilt.pressed = true;
    }
    private void SpeedDown()
    {
        gasPedalTilt.pressed = false;
    }
}
