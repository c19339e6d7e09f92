/*
 * Spins this object five degrees about its local x axis each frame.
 */
using UnityEngine;

[System.Serializable]
public class WhirlWind : MonoBehaviour
{
	public void Update()
	{
		transform.Rotate(5, 0 ,0);
	}
	
	public void Main()
	{
	}
}
