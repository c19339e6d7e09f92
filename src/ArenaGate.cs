/*
 * Closes the arena behind the player: entering makes BackStop solid, and leaving moves Gate_5 back
 * into place and makes it solid.
 */
using UnityEngine;
using System.Collections;

public class ArenaGate : MonoBehaviour
{
	private Transform theGate;
	private Transform music;
	private Transform backStop;

	// Use this for initialization
	void Awake()
	{
		theGate = GameObject.Find("Gate_5").transform;
		music = GameObject.Find("Engine").transform;
		backStop = GameObject.Find("BackStop").transform;
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
		{
		 backStop.collider.isTrigger = false;
		}
	}
	
	/// <summary>
	/// Unity runs this trigger message as a coroutine, so the 0.3 s wait delays closing the gate
	/// until shortly after the player has left.
	/// </summary>
	IEnumerator OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
		 yield return new WaitForSeconds(.3f);
		 // Same x and z as the lowered position Barrier sets, with a positive y, so the gate
		 // returns to where it blocks the way.
		 theGate.transform.position = new Vector3(1155.055f, 10.88126f, 660.5284f);
		 audio.Play();
		 theGate.collider.isTrigger = false;
		 SmoothTankFollow.isAlive = true;
		 yield return new WaitForSeconds(2);
		}
	}
}
