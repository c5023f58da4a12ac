using UnityEngine;

//This script is for demonstration purpose only, do not use it in your project.
public class CFX_Demo_RotateCamera : MonoBehaviour
{
	public Transform rotationCenter;
	public float speed = 30f;
	/// <summary>
	/// This field is static, so setting it stops or starts every rotating camera at once.
	/// </summary>
	public static bool rotating = true;

	// Update is called once per frame
	void Update()
	{
		// rotationCenter must be assigned or this throws. The orbit moves speed degrees per second
		// around world up.
		if(rotating)
			transform.RotateAround(rotationCenter.position, Vector3.up, speed * Time.deltaTime);
	}
}
