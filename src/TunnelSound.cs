/*
 * Plays this object's audio and logs a message whenever a Player-tagged collider enters its
 * trigger.
 */
using UnityEngine;

[System.Serializable]
public class TunnelSound : MonoBehaviour
{
	
	public void OnTriggerEnter(Collider other)
	{
		if(other.collider.tag == "Player")
		{
			audio.Play();
			print("TRIGGERED");
		}
	}
	
	public void Main()
	{
	}
}
