/*
 * Shows a death box while ExplodeOnImpact.dead is set. It offers Restart, which reloads the
 * current scene, and Quit, which loads scene 2.
 */
using UnityEngine;

public class DeadGUI : MonoBehaviour {
 private int ThisLevel; 

  public DeadGUI()
  {
	 ThisLevel = Application.loadedLevel; 
  }
  
  void Awake()
  {
	// Reads the index again once the component is part of the loaded scene, so Restart reloads the
	// scene this object belongs to.
	ThisLevel = Application.loadedLevel; 
  }
	
     void OnGUI () 
     {
     if (ExplodeOnImpact.dead)
     {
	  // OnGUI runs one or more times each frame, so the speed is saved again on every call while
	  // the player is dead.
	  PlayerPrefs.SetFloat ("Speed", MoveAround.speed); 
	  GUI.Box(new Rect(Screen.width / 2 - 200,Screen.height / 2 - 200,400,400), "\n\nThat Wasn't Very Smart. \n\nNow You're Dead.  ");
	 
	  if(GUI.Button(new Rect((Screen.width/2)-75,(Screen.height/2)-100,170,25),"Restart Level"))
	  Application.LoadLevel(ThisLevel);
	  
	  if(GUI.Button(new Rect((Screen.width/2)-75,(Screen.height/2)-75,170,25),"Quit"))
	  Application.LoadLevel(2);
	  }
   }
}
