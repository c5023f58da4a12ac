using UnityEngine;

public class musicONOFF : MonoBehaviour
{
    public static bool isMuted;
	/// <summary>
	/// Enabling this object pauses all audio and disabling it resumes audio. isMuted mirrors the
	/// listener's paused state.
	/// </summary>
	void OnEnable() {
        AudioListener.pause = true;
        isMuted = true;

    }
	void OnDisable(){
        AudioListener.pause = false;
        isMuted = false;

    }
}
