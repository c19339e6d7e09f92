/*
 * Puts up the artillery battery briefing on load, pausing time and disabling player movement
 * through GlobalVar.canMove. Once Ok is clicked, both are restored and the briefing stays hidden.
 */
using UnityEngine;

[System.Serializable()]
public class MissionBriefing_FootHills : MonoBehaviour {
	
	bool display; //mission briefing test
	
	int FrameRate = 50; //lock frame rate
	
	//--------------
	//variables
	//--------------
	
	public MissionBriefing_FootHills () {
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
			
			// While display is true these two lines rerun on every GUI event, holding the pause
			// until Ok is pressed.
			Time.timeScale = 0.0f;
		    GlobalVar.canMove = false;

			
		GUI.Box (new Rect (Screen.width / 2 - 200, Screen.height / 2 - 200, 400, 400), "\n\nMission Briefing: \n\n\n Destroy the artillery battery.\n While you're there, destroy all enemy positions,\n then find the escape portal.\n\n This should be easy for you.");
			
			if (GUI.Button (new Rect (Screen.width / 2 -75, Screen.height / 2  - 25, 170, 25), "Ok")){
			Time.timeScale = 1.0f;
			display = false;
			    GlobalVar.canMove = true;
			}
		}
	}
}
