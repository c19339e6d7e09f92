/*
 * Shows a credits image with a Play Again button that reloads scene 0.
 */
using UnityEngine;

public class CreditsGUI : MonoBehaviour {
	
 public Texture2D controlTexture;

     void OnGUI () 
     {
	 // An 800 by 400 box starting 400 left and 300 above screen centre.
	 GUI.Box(new Rect(Screen.width / 2 - 400,Screen.height / 2 - 300,800,400), controlTexture);
	 
	  if(GUI.Button(new Rect((Screen.width/2)-75,(Screen.height/2)-25,170,25),"Play Again"))
	  Application.LoadLevel(0);
	  }
   }
