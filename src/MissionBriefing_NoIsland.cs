/*
 * Freezes play behind a briefing message at load time, keeping Time.timeScale at 0 and
 * GlobalVar.canMove false until Ok is clicked, when both are restored and the box disappears.
 */
using UnityEngine;

[System.Serializable]
public class MissionBriefing_NoIsland : MonoBehaviour {

	private bool display = true;
	private int FrameRate = 50;

	/// <summary>
	/// FrameRate is fixed at 50 and is used only here, to cap the global target frame rate.
	/// </summary>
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
					"\n Find a way to blow up the fuel dump."+
					"\n While you're there, destroy all enemy positions,"+
					"\n then find the escape portal."+
					"\n"+
					"\n Be careful, its not as easy as it looks"
					);
			
		if ( GUI.Button( new Rect( Screen.width / 2 - 75, Screen.height / 2 - 25 , 170 , 25 ) , "Ok" ) ) {
			Time.timeScale = 1f;
			display = false;
			GlobalVar.canMove = true;
					}
		}
	}
}
