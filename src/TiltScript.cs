/*
 * Tints this object's material from the accelerometer every frame.
 */
using UnityEngine;

public class TiltScript : MonoBehaviour
{
    float zAxis;
    float xAxis;
    void Start()
    {


    }
    void Update()
    {

        zAxis = Input.acceleration.z;
        xAxis = Input.acceleration.x;
        VRController();

    }
    public void VRController()
    {
        if (zAxis > 0.3f)
        {
            this.GetComponent<Renderer>().material.color = Color.black;

        }
        else if (zAxis < 0.2f)
        {
            this.GetComponent<Renderer>().material.color = Color.gray;

        }

        // The x test runs second, so x above 0.3 (red) or below 0 (blue) overrides the z color; z
        // from 0.2 to 0.3 leaves the color as it was.
        if (xAxis > 0.3f)
        {
       
            this.GetComponent<Renderer>().material.color = Color.red;

        }
        else if (xAxis < 0)
        {
        
            this.GetComponent<Renderer>().material.color = Color.blue;


        }




    }
}
