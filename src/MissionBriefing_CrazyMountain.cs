/*
 * Presents the Crazy Mountain briefing at scene start and keeps the game frozen, with
 * GlobalVar.canMove off, until the player clicks Ok. The click restores time and movement.
 */
using UnityEngine;

[System.Serializable()]
public class MissionBriefing_CrazyMountain : MonoBehaviour {
	
	bool display; //mission briefing test
	
	int FrameRate = 50; //lock frame rate
	
	//--------------
	//variables
	//--------------
	
	public MissionBriefing_CrazyMountain () {
		display = true;
		FrameRate = 50;
		
	}
	
	
	//--------------
	//Awake
	//--------------

	void Awake () {
		
		Application.targetFrameRate = FrameRate;
		
	}
	
	//--------------
	//Load mission briefing
	//--------------
	
	void OnGUI () {
		if (display) {
			
			Time.timeScale = 0.0f;
		    GlobalVar.canMove = false;

			
		GUI.Box (new Rect (Screen.width / 2 - 200, Screen.height / 2 - 200, 400, 400), "\n\nMission Briefing: \n\n\n Destroy all enemy positions,\n then find the escape portal.\n\n This one is much harder than it looks.");
			
			if (GUI.Button (new Rect (Screen.width / 2 -75, Screen.height / 2  - 25, 170, 25), "Ok")){
			// Back to normal speed; display becomes false and is never set true again here, so the
			// briefing appears once per load of this component.
			Time.timeScale = 1.0f;
			display = false;
			    GlobalVar.canMove = true;
			}
		}
	}
}
