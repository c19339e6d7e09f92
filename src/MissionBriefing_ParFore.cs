/*
 * Gates the start of the level behind a briefing box: time and player movement stay frozen while
 * display is true, and the Ok button restores them and hides the box.
 */
using UnityEngine;

[System.Serializable]
public class MissionBriefing_ParFore : MonoBehaviour {

	private bool display = true;
	private int FrameRate = 50;

	public void Awake() {
		Application.targetFrameRate = FrameRate;
	}
	
	public void OnGUI () {
		if ( display == true ) {
			Time.timeScale = 0f;
			GlobalVar.canMove = false;
			
			// Screen.width / 2 is integer division, so on an odd width such as 1025 the centre
			// rounds down to 512.
			GUI.Box( new Rect( Screen.width / 2 - 200 , Screen.height / 2 - 200 , 400 , 400 ) ,
					"\n" +
					"\nMission Briefing: " +
					"\n" +
					"\n" +
					"\n They have taken over the golf course,"+
					"\n and we want it back."+
					"\n Destroy all enemy positions,"+
					"\n then find the escape portal."+
					"\n"+
					"\n Enjoy the new toy."
					);
			
		if ( GUI.Button( new Rect( Screen.width / 2 - 75, Screen.height / 2 - 25 , 170 , 25 ) , "Ok" ) ) {
			Time.timeScale = 1f;
			display = false;
			GlobalVar.canMove = true;
					}
		}
	}
}
