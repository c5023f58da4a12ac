// Stand-ins for the car-controller package: its vehicle physics is not rebuilt, and these hold only
// the members that the scripts set. A pressed pedal is where a tilt's job ends here.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public bool steeringWheelControl;
}

public class RCCUIController : MonoBehaviour
{
    public bool pressed;
}
