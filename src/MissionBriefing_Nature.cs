/*
 * Holds the level paused behind a briefing box until Ok, then sets the time scale back to 1,
 * re-enables movement and hides the box for good.
 */
using UnityEngine;

[System.Serializable]
public class MissionBriefing_Nature : MonoBehaviour {

	private bool display = true;
	private int FrameRate = 50;

	public void Awake() {
		Application.targetFrameRate = FrameRate;
	}
	
	public void OnGUI () {
		if ( display == true ) {
			// These values are reapplied on every GUI pass rather than once, so the pause stays in
			// force for as long as the box is shown.
			Time.timeScale = 0f;
			GlobalVar.canMove = false;
			
			GUI.Box( new Rect( Screen.width / 2 - 200 , Screen.height / 2 - 200 , 400 , 400 ) ,
					"\n" +
					"\nMission Briefing: " +
					"\n" +
					"\n" +
					"\n The enemy is jamming our satalite signals."+
					"\n Destroy the jammer, and all enemy positions,"+
					"\n then find the escape portal."+
					"\n"+
					"\n Dress warm"
					);
			
		if ( GUI.Button( new Rect( Screen.width / 2 - 75, Screen.height / 2 - 25 , 170 , 25 ) , "Ok" ) ) {
			Time.timeScale = 1f;
			display = false;
			GlobalVar.canMove = true;
					}
		}
	}
}
