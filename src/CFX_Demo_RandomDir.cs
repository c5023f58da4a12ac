using UnityEngine;

//This script is for demonstration purpose only, do not use it in your project.
public class CFX_Demo_RandomDir : MonoBehaviour
{
	public Vector3 min = new Vector3(0, 0, 0);
	public Vector3 max = new Vector3(0, 360, 0);

	void Awake()
	{
		// Each axis is rolled independently between min and max. With the defaults only the y axis
		// turns, by 0 to 360 degrees.
		transform.eulerAngles = new Vector3(Random.Range(min.x, max.x), Random.Range(min.y, max.y), Random.Range(min.z, max.z));
	}
}
