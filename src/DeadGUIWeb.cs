/*
 * Shows the same death box as DeadGUI. Restart reloads the current scene, while Quit opens a web
 * page instead of loading a scene.
 */
using UnityEngine;

public class DeadGUIWeb : MonoBehaviour {
 private int ThisLevel;
 private int NextLevel;   

  public DeadGUIWeb()
  {
	 ThisLevel = Application.loadedLevel;
     // The scene index after this one, e.g. scene 3 gives 4. It is computed again in Awake from
     // the loaded scene.
     NextLevel = ThisLevel+1;
  }
  
  void Awake()
  {
	ThisLevel = Application.loadedLevel; 
    NextLevel = ThisLevel+1;
  }
	
     void OnGUI () 
     {
     if (ExplodeOnImpact.dead)
     {
	  GUI.Box(new Rect(Screen.width / 2 - 200,Screen.height / 2 - 200,400,400), "\n\nThat Wasn't Very Smart. \n\nNow You're Dead.  ");
	 
	  if(GUI.Button(new Rect((Screen.width/2)-75,(Screen.height/2)-100,170,25),"Restart Level"))
	  Application.LoadLevel(ThisLevel);
	  
	  if(GUI.Button(new Rect((Screen.width/2)-75,(Screen.height/2)-75,170,25),"Quit"))
      Application.OpenURL("http://www.studio-games.example/Hover_Train");
	  }
   }


}
