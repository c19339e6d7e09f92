/*
 * Shows a centred briefing box at startup, holding Time.timeScale at 0 and GlobalVar.canMove false
 * on each GUI pass until Ok is clicked.
 */
using UnityEngine;

[System.Serializable]
public class MissionBriefing_GreatOutdoors : MonoBehaviour {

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
					"\n I hope you like water."
					);
			
		if ( GUI.Button( new Rect( Screen.width / 2 - 75, Screen.height / 2 - 25 , 170 , 25 ) , "Ok" ) ) {
			Time.timeScale = 1f;
			// Once false, display is never set true again, so the briefing shows only once per
			// component instance.
			display = false;
			GlobalVar.canMove = true;
					}
		}
	}
}
