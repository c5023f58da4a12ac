/*
 * On a collision with an object tagged "TouchFailed", a zero time scale freezes gameplay, the
 * failure panel is shown and an ad is requested.
 */
using UnityEngine;

public class PlaneTouch : MonoBehaviour
{
    public GameObject LevelFailed;
    

    void Start()
    {

    }

    void Update()
    {

    }

    private void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "TouchFailed")
        {
            Time.timeScale = 0;
            LevelFailed.SetActive(true);
            AdsManager.Instance.ShowHeyzapAdmobUnityApplovin();
        }
    }
}
