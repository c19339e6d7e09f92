using UnityEngine;

[System.Serializable]
public class WakeUpHoverTank : MonoBehaviour
{
	public void Start()
	{
		// This sets the shared flag when this object starts, after SmoothTankFollow has cleared it on wake.
		SmoothTankFollow.isAlive = true;
	}
	
	public void Main()
	{
	}
}
