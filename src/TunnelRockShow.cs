/*
 * Once EarthQuake.quake is set, each frame makes this object visible and solid rather than a
 * trigger.
 */
using UnityEngine;

[System.Serializable]
public class TunnelRockShow : MonoBehaviour
{
	
	public void Update()
	{
		Show();
	}
	
	public void Show()
	{
		if(EarthQuake.quake)
		{
			renderer.enabled = true;
			collider.isTrigger = false;
		}
	}
	
	public void Main()
	{
	}
}
