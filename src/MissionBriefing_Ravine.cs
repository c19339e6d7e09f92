/*
 * Runs a one-shot briefing overlay that stops game time and player input until acknowledged, then
 * clears itself by setting display to false.
 */
using UnityEngine;

[System.Serializable]
public class MissionBriefing_Ravine : MonoBehaviour {

	private bool display = true;
	private int FrameRate = 50;

	public void Awake() {
		Application.targetFrameRate = FrameRate;
	}
	
	public void OnGUI () {
		if ( display == true ) {
			Time.timeScale = 0f;
			GlobalVar.canMove = false;
			
			GUI.Box( new Rect( Screen.width / 2 - 200 , Screen.height / 2 - 200 , 400 , 400 ) ,
					"\n" +
					"\nMission Briefing: " +
					"\n" +
					"\n" +
					"\n Destroy all enemy positions,"+
					"\n then find the escape portal."+
					"\n"+
					"\n You can't destroy the tank, so just avoid him."
					);
			
		// Resumes at normal speed 1 rather than restoring any earlier scale, and re-enables
		// movement in the same pass.
		if ( GUI.Button( new Rect( Screen.width / 2 - 75, Screen.height / 2 - 25 , 170 , 25 ) , "Ok" ) ) {
			Time.timeScale = 1f;
			display = false;
			GlobalVar.canMove = true;
					}
		}
	}
}
