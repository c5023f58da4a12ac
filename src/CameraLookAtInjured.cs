using UnityEngine;

public class CameraLookAtInjured : MonoBehaviour
{
    public GameObject _injuredPerson;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	    // Drifts left one unit per second while LookAt keeps the aim.
	    transform.Translate(Vector3.left * Time.deltaTime * 1f);
	    transform.LookAt(_injuredPerson.transform.position);
	}
}
