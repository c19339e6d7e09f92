/*
 * Freezes game time and player movement while a mission briefing box is drawn, then restores both
 * once the Ok button is clicked and stops drawing.
 */
using UnityEngine;

[System.Serializable]
public class MissionBriefing_GreenScene : MonoBehaviour {

	private bool display = true;
	private int FrameRate = 50;

	public void Awake() {
		Application.targetFrameRate = FrameRate;
	}
	
	public void OnGUI () {
		if ( display == true ) {
			Time.timeScale = 0f;
			GlobalVar.canMove = false;
			
			// The box origin is the screen centre minus 200 on each axis, so on an 800 by 600
			// screen it sits at 200,100.
			GUI.Box( new Rect( Screen.width / 2 - 200 , Screen.height / 2 - 200 , 400 , 400 ) ,
					"\n" +
					"\nMission Briefing: " +
					"\n" +
					"\n" +
					"\n Destroy all enemy positions, then find the escape portal."+
					"\n"+
					"\n Lead the enemy tank to the friendly tank..."+
					"\nhe is the only one that can destroy it."
					);
			
		if ( GUI.Button( new Rect( Screen.width / 2 - 75, Screen.height / 2 - 25 , 170 , 25 ) , "Ok" ) ) {
			Time.timeScale = 1f;
			display = false;
			GlobalVar.canMove = true;
					}
		}
	}
}
