using UnityEngine;

public class musicONOFF : MonoBehaviour
{
    public static bool isSound;
	/// <summary>
	/// Enabling this object pauses all audio and disabling it resumes audio. isSound mirrors the
	/// listener's paused state, so it is true while sound is off.
	/// </summary>
	void OnEnable() {
        AudioListener.pause = true;
        isSound = true;

    }
	void OnDisable(){
        AudioListener.pause = false;
        isSound = false;

    }
}
