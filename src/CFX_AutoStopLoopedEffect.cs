using UnityEngine;

//This script is for demonstration purpose only, do not use it in your project.
[RequireComponent (typeof (ParticleSystem))]
public class CFX_AutoStopLoopedEffect : MonoBehaviour
{
	public float effectDuration = 2.5f;

	float d;

	/// <summary>
	/// The countdown restarts each time the object is enabled, so a pooled effect that is
	/// re-enabled stops again after effectDuration seconds.
	/// </summary>
	void OnEnable(){
		d = effectDuration;	
	}
	// Update is called once per frame
	void Update ()
	{
		if(d > 0){

			d -= Time.deltaTime; 

			 // This runs once, on the frame the countdown crosses zero. After that d stays at or
			 // below 0 and the block is skipped.
			 if(d <= 0){
				GetComponent<ParticleSystem>().Stop(true);

				CFX_Demo_Translate  M = this.gameObject.GetComponent<CFX_Demo_Translate>();
				
				if(M != null)
					M.enabled = false;
				
			}
		}
	
	}
}
