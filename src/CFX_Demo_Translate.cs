using UnityEngine;

//This script is for demonstration purpose only, do not use it in your project.
public class CFX_Demo_Translate : MonoBehaviour
{

	public float speed = 30f;


	public Vector3 rotation = Vector3.forward;
	public Vector3 axis = Vector3.forward;
	Vector3 dir;

	public bool gravity = false;

	void Start(){
		// Scaling the random angles by rotation keeps only the axes chosen there. With the default
		// forward vector, only z gets a random roll between 0 and 360.
		dir = new Vector3(Random.Range(0f, 360f), Random.Range(0f, 360f), Random.Range(0f, 360f));
		dir.Scale(rotation);
		transform.localEulerAngles = dir;
	}
	// Update is called once per frame
	void Update ()
	{
		// Movement runs along the object's local axis after the random start rotation, at speed
		// units per second. The gravity field is not read here.
		transform.Translate(axis * speed * Time.deltaTime, Space.Self);
	}
}
