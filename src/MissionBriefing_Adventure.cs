/*
 * Displays the power plant briefing when the scene starts, stopping time and player movement. The
 * Ok button resumes normal speed, re-enables movement and hides the briefing permanently.
 */
using UnityEngine;

[System.Serializable()]
public class MissionBriefing_Adventure : MonoBehaviour {
	
	bool display; //mission briefing test
	
	int FrameRate = 50; //lock frame rate
	
	//--------------
	//variables
	//--------------
	
	public MissionBriefing_Adventure () {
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

			
		GUI.Box (new Rect (Screen.width / 2 - 200, Screen.height / 2 - 200, 400, 400), "\n\nMission Briefing: \n\n\n Find a way to blow up the power plant.\n While you're there, destroy all enemy positions,\n then find the escape portal.\n\n ");
			
			// The 170-wide button spans from width/2 - 75 to width/2 + 95, so it sits a little
			// right of centre; on a 1280 wide screen that is x 565 to 735.
			if (GUI.Button (new Rect (Screen.width / 2 -75, Screen.height / 2  - 25, 170, 25), "Ok")){
			Time.timeScale = 1.0f;
			display = false;
			    GlobalVar.canMove = true;
			}
		}
	}
}
