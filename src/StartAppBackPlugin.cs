 /*
  * Loads a StartApp ad at start. When Escape, the Android back key, is released, the wrapper is
  * asked to handle it, and the app quits only if that call returns false.
  */
 using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour {

    void Start () {
        StartApp.StartAppWrapper.loadAd();
    }

    void Update () {

        if ( Input.GetKeyUp ( KeyCode.Escape ) ) {
            if ( !StartApp.StartAppWrapper.onBackPressed ( gameObject.name ) )
                exit ();
        }

    }

    void exit () {
        Application.Quit ();
    }
}
