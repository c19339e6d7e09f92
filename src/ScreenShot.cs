/*
 * Saves a screenshot to Screenshot.png when this object's collider is clicked.
 */
using UnityEngine;

[System.Serializable]
public class ScreenShot : MonoBehaviour
{
	public ScreenShot()
	{
	}

	public void OnMouseDown()
	{
		Application.CaptureScreenshot("Screenshot.png");
	}
}
