/*
 * Turns a raised red button into a pressed one when the player touches it. It then opens
 * Elevator_Door by hiding it and making its collider a trigger so it stops blocking movement, and
 * plays the door's sound.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class PitRedButtonUp : MonoBehaviour
{
	public Transform RedButtonDown;
	private bool DidIt = false;
	
	private Transform door;
	
	public void Awake ()
	{
		DidIt = false;
		door = GameObject.Find ("Elevator_Door").transform;
	}

	
	public void Update ()
	{
	}

	
	public IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player" && !(DidIt)) {
			// Guards against repeat entries during the 0.6 s wait.
			DidIt = true;
			audio.Play ();
			yield return new WaitForSeconds (0.6f);
			
			Instantiate (RedButtonDown, transform.position, transform.rotation);
			Destroy (gameObject);
			RuntimeServices.SetProperty (door.collider, "isTrigger", true);
			door.renderer.enabled = false;
			door.audio.Play ();
			
			yield return new WaitForSeconds (0.4f);		
		}
		yield return null;
	}

	
	public void Main ()
	{
	}
}
