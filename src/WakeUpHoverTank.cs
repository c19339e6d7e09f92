using UnityEngine;

[System.Serializable]
public class WakeUpHoverTank : MonoBehaviour
{
	public void Awake()
	{
		// This sets the shared flag as soon as this object wakes.
		SmoothTankFollow.isAlive = true;
	}
	
	public void Main()
	{
	}
}
