/*
 * Sets up the shared gameplay scene for the level chosen on the main menu. It reads the static
 * MainMenu.LevelSelected once in Start, so the value must already be set before this scene loads;
 * the menu's level buttons and CanvasControl.Next both set it and then load this scene. All ten
 * level roots must be assigned in the Inspector, because each branch calls SetActive on all ten.
 */
using UnityEngine;

public class Gameply_Menu : MonoBehaviour
{
    /// <summary>
    /// Lev_1 to Lev_10 map one-to-one to LevelSelected values 1 to 10; a branch enables only its
    /// own root and disables the other nine.
    /// </summary>
    public GameObject Lev_1;
	public GameObject Lev_2;
	public GameObject Lev_3;
	public GameObject Lev_4;
	public GameObject Lev_5;
	public GameObject Lev_6;
	public GameObject Lev_7;
	public GameObject Lev_8;
	public GameObject Lev_9;
    public GameObject Lev_10;

    /// <summary>
    /// Must carry a Light component; the branches fetch it with GetComponent and write its
    /// intensity, and that value stays for the scene until another script changes it.
    /// </summary>
    public GameObject directionalLight;
    /// <summary>
    /// Exactly one level root is enabled for the static MainMenu.LevelSelected, and the light
    /// intensity is set for it. Any value outside 1 to 10 (for example 0 before a level is picked)
    /// matches no branch, so every level object keeps its scene state
    /// and the light is unchanged.
    /// </summary>
    void Start()
    {
        // The ad calls run before the level branch, so they happen even when LevelSelected matches
        // no level.
        AdsManager.Instance.DestroyNativeSmallTopCentre();
        AdsManager.Instance.ShownativeaddsmallTopLeft();

		// Light intensity by level: 1 gets 0.8, 2 gets 0.5, 4 and 5 get 0.2, and 3 and 6 to 10 get
		// 0.1. For example, LevelSelected 4 enables only Lev_4 and sets the intensity to 0.2.
		if (MainMenu.LevelSelected == 1) {

            //level 1
			Lev_1.SetActive (true);
			// Keep all ten calls in each branch: a root left out would keep whatever active state
			// the scene saved it with.
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
            Lev_10.SetActive(false);
            directionalLight.GetComponent<Light>().intensity = 0.8f;
		} else if (MainMenu.LevelSelected == 2) {

            //level 2
            Lev_1.SetActive (false);
			Lev_2.SetActive (true);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
            Lev_10.SetActive (false);
            directionalLight.GetComponent<Light>().intensity = 0.5f;
        }

		else if (MainMenu.LevelSelected == 3) {
            directionalLight.GetComponent<Light>().intensity = 0.1f;
//Level 3
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (true);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
            Lev_10.SetActive (false);
            
		} else if (MainMenu.LevelSelected == 4) {
            directionalLight.GetComponent<Light>().intensity = 0.2f;
            //level 4
            Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (true);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
            Lev_10.SetActive (false);
        }

		else if (MainMenu.LevelSelected == 5) {
            directionalLight.GetComponent<Light>().intensity = 0.2f;
            //level 5
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (true);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
            Lev_10.SetActive (false);
		} else if (MainMenu.LevelSelected == 6) {
            // Levels 6 to 10 share level 3's 0.1 intensity, but each branch holds its own literal,
            // so changing one leaves the others as they are.
            directionalLight.GetComponent<Light>().intensity = 0.1f;
            //level6
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (true);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
            Lev_10.SetActive (false);
		} else if (MainMenu.LevelSelected == 7) {
            directionalLight.GetComponent<Light>().intensity = 0.1f;
            //level7
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (true);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
            Lev_10.SetActive (false);
		} else if (MainMenu.LevelSelected == 8) {
            directionalLight.GetComponent<Light>().intensity = 0.1f;
            //level8
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (true);
			Lev_9.SetActive (false);
            Lev_10.SetActive (false);
		} else if (MainMenu.LevelSelected == 9) {
            directionalLight.GetComponent<Light>().intensity = 0.1f;
            //level9
			Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (true);
            Lev_10.SetActive (false);


		} else if (MainMenu.LevelSelected == 10) {
            directionalLight.GetComponent<Light>().intensity = 0.1f;
            //level10
            Lev_1.SetActive (false);
			Lev_2.SetActive (false);
			Lev_3.SetActive (false);
			Lev_4.SetActive (false);
			Lev_5.SetActive (false);
			Lev_6.SetActive (false);
			Lev_7.SetActive (false);
			Lev_8.SetActive (false);
			Lev_9.SetActive (false);
            Lev_10.SetActive(true);

		}


    }
}
