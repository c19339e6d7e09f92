/*
 * Draws the force field mission briefing over a paused game. Time scale stays 0 and
 * GlobalVar.canMove stays false until Ok is pressed, after which play resumes and the briefing
 * disappears.
 */
using UnityEngine;

[System.Serializable()]
public class MissinonBriefing_OnEarth : MonoBehaviour {
	
	bool display; //mission briefing test
	
	int FrameRate = 50; //lock frame rate
	
	//--------------
	//variables
	//--------------
	
	public MissinonBriefing_OnEarth () {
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
			
			// Time scale is forced to 0 on every GUI event while the briefing is up, so physics
			// and time-based motion stay paused.
			Time.timeScale = 0.0f;
		    GlobalVar.canMove = false;

			
		GUI.Box (new Rect (Screen.width / 2 - 200, Screen.height / 2 - 200, 400, 400), "\n\nMission Briefing: \n\n\n Find a way to shut down the force field, and free the friendly tank.\n While you're there, destroy all enemy positions,\n then find the escape portal.\n\n DO NOT touch the force field!");
			
			if (GUI.Button (new Rect (Screen.width / 2 -75, Screen.height / 2  - 25, 170, 25), "Ok")){
			Time.timeScale = 1.0f;
			display = false;
			    GlobalVar.canMove = true;
			}
		}
	}
}
