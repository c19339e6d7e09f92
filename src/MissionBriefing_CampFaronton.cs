/*
 * Shows the radar tower briefing, but only once MoveAround.reged is true; until then nothing is
 * drawn and the game is not paused. While shown, time scale is 0 and GlobalVar.canMove is false;
 * Ok restores both and hides it for good.
 */
using UnityEngine;

[System.Serializable()]
public class MissionBriefing_CampFaronton : MonoBehaviour {
	
	bool display; //mission briefing test
	
	int FrameRate = 50; //lock frame rate
	
	//--------------
	//variables
	//--------------
	
	public MissionBriefing_CampFaronton () {
		display = true;
		FrameRate = 50;
		
	}
	
	
	//--------------
	//Awake
	//--------------

	void Awake () {
		
		// Locks the target frame rate to 50 when the object wakes.
		Application.targetFrameRate = FrameRate;
		
	}
	
	//--------------
	//Load mission briefing
	//--------------
	
	void Update () {

		
	}
	
	void OnGUI () {
		if (display && MoveAround.reged) {
			
			Time.timeScale = 0.0f;
		    GlobalVar.canMove = false;

			
		GUI.Box (new Rect (Screen.width / 2 - 200, Screen.height / 2 - 200, 400, 400), "\n\nMission Briefing: \n\n\n Find a way to blow up the radar tower.\n While you're there, destroy all enemy positions,\n then find the escape portal.\n\n We know you can do it.");
			
			if (GUI.Button (new Rect (Screen.width / 2 -75, Screen.height / 2  - 25, 170, 25), "Ok")){
			Time.timeScale = 1.0f;
			display = false;
			    GlobalVar.canMove = true;
			}
		}
	}
}
