/*
 * Shows a mission briefing panel that freezes time and disables movement until the player presses
 * Ok; afterward display stays false, so the panel never returns for this instance.
 */
using UnityEngine;

[System.Serializable]
public class MissionBriefing_Ruins : MonoBehaviour {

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
					"\n Find a way to blow up the ammo dump."+
					"\n While you're there, destroy all enemy positions,"+
					"\n then find the escape portal."+
					"\n"+
					"\n It shouldn't be any problem for you"
					);
			
		if ( GUI.Button( new Rect( Screen.width / 2 - 75, Screen.height / 2 - 25 , 170 , 25 ) , "Ok" ) ) {
			Time.timeScale = 1f;
			// The order of these resets does not matter, since all three writes happen in the same
			// GUI pass.
			display = false;
			GlobalVar.canMove = true;
					}
		}
	}
}
