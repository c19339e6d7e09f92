/*
 * Shows a centred mission briefing that pauses the game until the player confirms it. While the
 * briefing is up, OnGUI holds Time.timeScale at 0 and clears GlobalVar.canMove; the Ok button
 * restores both and hides the box for good.
 */
using UnityEngine;

[System.Serializable()]
public class GoldenHeadBriefing : MonoBehaviour {
	
	bool display; //mission briefing test
	
	int FrameRate = 50; //lock frame rate
	
	//--------------
	//variables
	//--------------
	
	public GoldenHeadBriefing () {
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

			
		// The box is 400 by 400 and centred on screen; on a 1280x720 screen its corner sits at x
		// 440, y 160.
		GUI.Box (new Rect (Screen.width / 2 - 200, Screen.height / 2 - 200, 400, 400), "\n\nMission Briefing: \n\n\n Find a way to get the golden monkey head .\n While you're there, destroy all enemy positions,\n then find the escape portal.\n\n I hope you're not afraid of the dark.");
			
			if (GUI.Button (new Rect (Screen.width / 2 -75, Screen.height / 2  - 25, 170, 25), "Ok")){
			Time.timeScale = 1.0f;
			display = false;
			    GlobalVar.canMove = true;
			}
		}
	}
}
