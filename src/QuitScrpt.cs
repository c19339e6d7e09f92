/*
 * Escape toggles a pause menu, freezing or resuming time and mirroring the state into
 * MusicScore.escape; pausing also saves MoveAround.speed under "Speed". While paused, OnGUI offers
 * loading this level, level 0 or level 2.
 */
using UnityEngine;
using System.Collections;
 [System.Serializable]
public class QuitScrpt : MonoBehaviour {
	
	private int ThisLevel;
	private int NextLevel;
	 private bool escape;
	
	 public QuitScrpt() {
		ThisLevel = Application.loadedLevel;
		NextLevel = ThisLevel + 1;	
		escape = false;
	}
	
	 void Awake() {
		ThisLevel = Application.loadedLevel;
		NextLevel = ThisLevel + 1;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
				if (Input.GetKeyDown(KeyCode.Escape)) {
			
					if(!escape){
						
						// Time scale 0 halts time-based updates while OnGUI still runs, so the
						// menu stays usable.
						Time.timeScale = 0;
						escape = true;
						MusicScore.escape = true;
						PlayerPrefs.SetFloat("Speed", MoveAround.speed);

					}
					else{
						
						Time.timeScale = 1;
						escape = false;
						MusicScore.escape = false;
						
					}		
			}
		
	}
	
	IEnumerator Wait(){
		
		yield return new WaitForSeconds(5);
		
	}
	
	
	void OnGUI(){
		
		GUI.depth = 0;		
		
		if(escape){
			
			GUI.Box (new Rect(Screen.width/2 - 200,Screen.height/2 - 200,400,400),"\n\nHover Train Menu\n\n(ESC to continue)");
			
			if(GUI.Button (new Rect(Screen.width/2 -75,Screen.height/2 - 100,170,25), "Restart Level")){
				// Time.timeScale carries over into the loaded scene, so each button sets it back
				// to 1 and clears the music flag before loading.
				Time.timeScale = 1;
				MusicScore.escape = false;
				Application.LoadLevel(ThisLevel);
			}
			
			if(GUI.Button (new Rect(Screen.width/2 -75,Screen.height/2 - 75,170,25), "New Game")){
				StartCoroutine(Wait());
				Time.timeScale = 1;
				MusicScore.escape = false;
				Application.LoadLevel(0);
			}
			
			if(GUI.Button (new Rect(Screen.width/2 -75,Screen.height/2 - 50,170,25), "Quit")){
				Time.timeScale = 1;
				MusicScore.escape = false;
				Application.LoadLevel(2);
			}
			
		}
		
		
	}
}
