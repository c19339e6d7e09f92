/*
 * When a Player-tagged collider enters this trigger, sets both static Nuke flags, launch and jam,
 * to true.
 */
using UnityEngine;

[System.Serializable]
public class TriggerTest : MonoBehaviour
{
	public void Awake()
	{}
	
	public void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			Nuke.launch = true;
			Nuke.jam = true;
		}
	}
	
	public void Main()
	{
	}
}
