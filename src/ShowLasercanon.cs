/*
 * Each frame, enables every renderer on this object and its children when LaserPickup.gotLaser is
 * true, and disables them otherwise.
 */
using UnityEngine;

[System.Serializable]
public class ShowLasercanon : MonoBehaviour
{
	public ShowLasercanon()
	{
	}
	public static bool showIt = false;

	public void Update()
	{
		ShowHide();
	}

	public void ShowHide()
	{
		if (LaserPickup.gotLaser)
		{
			foreach (Renderer r in GetComponentsInChildren<Renderer>())
			{
				r.enabled = true;
			}
		}
		else
		{
			foreach (Renderer r in GetComponentsInChildren<Renderer>())
			{
				r.enabled = false;
			}
		}
	}
}
