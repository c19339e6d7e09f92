// Stand-in of the outside popup list control (not the original): a button that opens a list of
// entries below it; a click on an entry picks it.
using UnityEngine;

public class Popup
{
	public static bool List(Rect position, ref bool showList, ref int listEntry, GUIContent buttonContent, GUIContent[] listContent, GUIStyle listStyle)
	{
		if (GUI.Button(position, buttonContent.text)) showList = !showList;
		if (!showList) return false;
		for (int i = 0; i < listContent.Length; i++)
			if (GUI.Button(new Rect(position.x, position.y + position.height * (i + 1), position.width, position.height), listContent[i].text))
			{
				listEntry = i;
				showList = false;
				return true;
			}
		return false;
	}
}
