/*
 * Sets the shared Elevator.isUp flag when a Player-tagged body collides, printing the result.
 */
using UnityEngine;

[System.Serializable]
public class TriggerIsUp : MonoBehaviour
{
	
	public void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag == "Player")
		{
			Elevator.isUp = true;
			print(Elevator.isUp);
		}
	}
	
	public void Main()
	{
	}
}
