/*
 * Button callbacks that find each active level and switch the vehicle at the same index in
 * _militaryVehicle between button steering and steering-wheel control on its RCCCarControllerV2.
 */
using UnityEngine;

public class ButtonSteeringHandler : MonoBehaviour
{
    /// <summary>
    /// Paired by index with _levels. Both arrays need at least ten entries, because the loops read
    /// indices 0 to 9, and fewer entries throws IndexOutOfRangeException.
    /// </summary>
    public GameObject[] _militaryVehicle;
    public GameObject[] _levels;

	// Use this for initialization
	void Start () {
		
	}

    public void leftrightButton()
    {
        // If more than one level is active, each matching vehicle is changed.
        for (int i = 0; i < 10; i++)
        {
            if (_levels[i].activeSelf)
           
            {
                _militaryVehicle[i].GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
               
                Debug.Log("\nLevel-Name----->>> " + _levels[i].name);
                Debug.Log("Vehicle-Name----->>> " + _militaryVehicle[i].name);
                
            }
        }
    }
    public void steeringButton()
    {
        for (int i = 0; i < 10; i++)
        {
            if (_levels[i].activeSelf)
           
            {
                 // Same search as leftrightButton, but this turns steering-wheel control on.
                 _militaryVehicle[i].GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
                
                Debug.Log("\nLevel-Name----->>> " + _levels[i].name);
                Debug.Log("Vehicle-Name----->>> " + _militaryVehicle[i].name);
            }
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
