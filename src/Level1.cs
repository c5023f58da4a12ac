/*
 * Detects the end of a level on the object it is attached to. Touching a collider tagged
 * level1finish completes whatever level is selected, and entering a trigger tagged gameOver1 fails
 * it. Both outcomes freeze the game with Time.timeScale 0 until a CanvasControl button sets it
 * back to 1.
 */
using UnityEngine;

public class Level1 : MonoBehaviour
{

    public GameObject LevelCompletePanel;
    public GameObject LevelFailPanel;
    public GameObject LevelFailPlanes;
    void Start()
    {
  
    }
    void Update()
    {
       
    }
			public void OnCollisionEnter (Collision obj)
		{
				if (obj.gameObject.tag == "level1finish") {
						LevelCompletePanel.SetActive (true);
				Time.timeScale = 0f;

						// Writes levelN = 1 for the selected level N, the key MainMenu.Start reads
						// to hide lockImages[N-1]; a value outside 1 to 10 records nothing.
						if (MainMenu.LevelSelected == 1) {
								PlayerPrefs.SetInt ("level1", 1);
						} else if (MainMenu.LevelSelected == 2) {
								PlayerPrefs.SetInt ("level2", 1);
						} else if (MainMenu.LevelSelected == 3) {
								PlayerPrefs.SetInt ("level3", 1);
						} else if (MainMenu.LevelSelected == 4) {
								PlayerPrefs.SetInt ("level4", 1);
						} else if (MainMenu.LevelSelected == 5) {
								PlayerPrefs.SetInt ("level5", 1);
						} else if (MainMenu.LevelSelected == 6) {
								PlayerPrefs.SetInt ("level6", 1);
						} else if (MainMenu.LevelSelected == 7) {
								PlayerPrefs.SetInt ("level7", 1);
						} else if (MainMenu.LevelSelected == 8) {
								PlayerPrefs.SetInt ("level8", 1);
						} else if (MainMenu.LevelSelected == 9) {
								PlayerPrefs.SetInt ("level9", 1);
						} else if (MainMenu.LevelSelected == 10) {
								PlayerPrefs.SetInt ("level10", 1);
						}


				}
		}
    public void OnTriggerEnter(Collider obj)
    {


        if (obj.gameObject.tag == "gameOver1")
        {
            LevelFailPanel.SetActive(true);
					Time.timeScale = 0f;
        }
    }


}
