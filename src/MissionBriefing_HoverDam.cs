/*
 * Opens the level with a modal briefing: while display is true, each OnGUI call zeroes
 * Time.timeScale, clears GlobalVar.canMove and draws the text box with an Ok button that resumes
 * play.
 */
using UnityEngine;

[System.Serializable]
public class MissionBriefing_HoverDam : MonoBehaviour {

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
					"\n You have earned the right to compete in the Armageddon Arena."+
					"\n Destroy all enemy positions, find the arena,"+
					"\n then find the escape portal. (If you get that far)"+
					"\n"+
					"\n The C key fires the special weapons."
					);
			
		// GUI.Button reports true only on the GUI pass that handles the click, and display then
		// turns false, so timeScale returns to 1 exactly once.
		if ( GUI.Button( new Rect( Screen.width / 2 - 75, Screen.height / 2 - 25 , 170 , 25 ) , "Ok" ) ) {
			Time.timeScale = 1f;
			display = false;
			GlobalVar.canMove = true;
					}
		}
	}
}
