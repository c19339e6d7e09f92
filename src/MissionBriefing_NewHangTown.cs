/*
 * Presents a briefing box that freezes the game until it is dismissed; the display flag is the
 * only state, starting true and flipped to false by the Ok button.
 */
using UnityEngine;

[System.Serializable]
public class MissionBriefing_NewHangTown : MonoBehaviour {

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
					"\n The enemy has taken over the Moto-X track."+
					"\n Destroy all enemy positions,"+
					"\n then find the escape portal."+
					"\n"+
					"\n You should be getting pretty good at this by now."
					);
			
		// The 170-wide button starts 75 left of centre, so it spans from centre minus 75 to centre
		// plus 95, inside the 400-wide box.
		if ( GUI.Button( new Rect( Screen.width / 2 - 75, Screen.height / 2 - 25 , 170 , 25 ) , "Ok" ) ) {
			Time.timeScale = 1f;
			display = false;
			GlobalVar.canMove = true;
					}
		}
	}
}
