/*
 * Holds references to the on-screen controls. Hide and Active toggle only the pause button, and
 * BarrelExplode calls Hide when the level fails.
 */
using UnityEngine;

public class HandlingButtons : MonoBehaviour
{

    public GameObject _pauseButton;
    public GameObject _leftButton;
    public GameObject _rightButton;
    public GameObject _raceButton;
    public GameObject _brakeButton;
    public GameObject _timer;
	// Use this for initialization
	void Start () {
		
	}
    public void Hide()
    {
        _pauseButton.gameObject.SetActive(false);
        Debug.Log("HIDE:----->>");
    }
    public void Active()
    {
        _pauseButton.gameObject.SetActive(true);
    }
	// Update is called once per frame
	void Update () {
		
	}
}
