/*
 * Shows a short briefing on load that pauses the game and blocks movement via GlobalVar.canMove.
 * Pressing Ok sets time scale back to 1, allows movement and stops drawing the box.
 */
using UnityEngine;

[System.Serializable()]
public class MissionBriefing_CammoLand : MonoBehaviour {
	
	bool display; //mission briefing test
	
	int FrameRate = 50; //lock frame rate
	
	//--------------
	//variables
	//--------------
	
	public MissionBriefing_CammoLand () {
		// display starts true so the briefing is already showing on the very first OnGUI call.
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

			
		GUI.Box (new Rect (Screen.width / 2 - 200, Screen.height / 2 - 200, 400, 400), "\n\nMission Briefing: \n\n\n Destroy all enemy positions,\n then find the escape portal.\n\n Another short one for you.");
			
			if (GUI.Button (new Rect (Screen.width / 2 -75, Screen.height / 2  - 25, 170, 25), "Ok")){
			Time.timeScale = 1.0f;
			display = false;
			    GlobalVar.canMove = true;
			}
		}
	}
}
