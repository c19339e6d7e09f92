/*
 * Clears the shared Elevator.isUp flag when a Player-tagged body collides, printing the result.
 */
using UnityEngine;

[System.Serializable]
public class TriggerIsDown : MonoBehaviour
{
	
	public void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag == "Player")
		{
			Elevator.isUp = false;
			print(Elevator.isUp);
		}
	}
	
	public void Main()
	{
	}
}
