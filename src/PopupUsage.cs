/*
 * Shows a dropdown of unlocked levels and loads the one chosen. Start builds the labels from saved
 * progress and a hover style, and OnGUI passes them to Popup.List.
 */
using UnityEngine;
 [System.Serializable]
public class PopupUsage : MonoBehaviour {

	private bool showList = false;
	private int listEntry = 0;
	private GUIContent[] list;
	private GUIStyle listStyle;
	private bool picked = false;
	private int lvl2Load;
	private int levelNumber;
	private string levelLabel;
	private int lvlComp;
	 public Texture2D texture;
	void Awake ()
	{
		

	}
	void Start(){
	
		if(PlayerPrefs.HasKey ("Finished Level")){
			lvlComp = PlayerPrefs.GetInt("Finished Level");
			// One entry per finished level, labelled from one: a saved 3 gives "1", "2", "3".
			list = new GUIContent[lvlComp];
			for(int w = 0; w < lvlComp; w++){
				levelNumber = w + 1;
				levelLabel = levelNumber.ToString ();
				list[w] = new GUIContent(levelLabel);
			}
		}
		else{
			// Without saved progress only level 1 is offered.
			list = new GUIContent[1];
			list[0] = new GUIContent("1");
		}
		listStyle = new GUIStyle();
		listStyle.normal.textColor = Color.white; 
		Texture2D tex = new Texture2D(2, 2);
		Color[] color = new Color[4]; 
		
		for (int i = 0; i < color.Length; i++) color[i] = Color.white;
		tex.SetPixels(color);
		tex.Apply();
		listStyle.hover.background = tex;
		listStyle.onHover.background = tex;
		listStyle.padding.left =
			listStyle.padding.right =
				listStyle.padding.top =
					listStyle.padding.bottom = 4;
	}
		
	void OnGUI(){
		if(Popup.List (new Rect(Screen.width/2 - 75,Screen.height/2.4f,170,25),ref showList, ref listEntry, new GUIContent("UnLocked Levels"), list, listStyle))
		{
			picked = true;
		}
		
		if (picked){
			GUI.depth = 0;
			GUI.Box(new Rect(Screen.width/2 - 400, Screen.height/2 - 345, 800, 400),texture);
			// The label is the level index, so picking "2" loads level 2; picked is never reset,
			// so this repeats on each GUI pass.
			lvl2Load = int.Parse (list[listEntry].text);		
			Application.LoadLevel(lvl2Load);
		}

	}


}
