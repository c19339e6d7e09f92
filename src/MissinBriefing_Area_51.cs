/*
 * Pops up the Area 51 mission briefing at scene start. It freezes game time and blocks player
 * movement through GlobalVar.canMove until Ok is clicked. Clicking Ok unfreezes both and turns
 * display off, so the box is not drawn again.
 */
using UnityEngine;

[System.Serializable()]
public class MissinBriefing_Area_51 : MonoBehaviour {
	
	bool display; //mission briefing test
	
	int FrameRate = 50; //lock frame rate
	
	//--------------
	//variables
	//--------------
	
	public MissinBriefing_Area_51 () {
		display = true;
		FrameRate = 50;
		
	}
	
	
	//--------------
	//Awake
	//--------------

	void Awake () {
		
		// Caps the frame rate at 50 as the scene wakes, before the first GUI pass.
		Application.targetFrameRate = FrameRate;
		
	}
	
	//--------------
	//Load mission briefing
	//--------------
	
	void OnGUI () {
		if (display) {
			
			Time.timeScale = 0.0f;
		    GlobalVar.canMove = false;

			
		GUI.Box (new Rect (Screen.width / 2 - 200, Screen.height / 2 - 200, 400, 400), "\n\nMission Briefing: \n\n\n Its time to save the world.\n Find a way to launch the missle into space,\n and destroy all enemy positions,\n then find the escape portal.\n\n The people of Earth are counting on you ");
			
			if (GUI.Button (new Rect (Screen.width / 2 -75, Screen.height / 2  - 25, 170, 25), "Ok")){
			Time.timeScale = 1.0f;
			display = false;
			    GlobalVar.canMove = true;
			}
		}
	}
}
