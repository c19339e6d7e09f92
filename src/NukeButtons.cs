/*
 * Handles a yellow button. The player's touch plays a sound and bumps the shared
 * GlobalVar.ButtonCount, then swaps in the pressed model and removes this one. Once Update has
 * seen the count at 3, a later trigger entry replaces the red pressed button with a raised one.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class NukeButtons : MonoBehaviour
{
	public Transform YellowButtonDown;
	public Transform RedButtonDown;
	public Transform RedButtonUp;
	
	private Transform replaceButton;
	private bool ready = false;
	private bool DidIt = false;
	
	public void Awake ()
	{
		ready = false;
		GlobalVar.ButtonCount = 0;
		DidIt = false;
	}

	
	public void Update ()
	{
		if (GlobalVar.ButtonCount == 3)
			ready = true;
	}

	
	public IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player" && !(DidIt)) {
			// Set before the 0.1 s wait so repeat entries during it cannot count twice.
			DidIt = true;
			audio.Play ();
			GlobalVar.ButtonCount = GlobalVar.ButtonCount + 1;
			yield return new WaitForSeconds (0.1f);
			
			replaceButton = (Transform)Instantiate (YellowButtonDown, transform.position, transform.rotation);
			Destroy (gameObject);
			DidIt = false;
		}
		
		if (ready) {
			var redDown = GameObject.Find ("RedButtonDown");
			Destroy (redDown);
			var Pos = new Vector3 (910.0096f, 85.38622f, 955.5919f);
			Instantiate (RedButtonUp, Pos, Quaternion.identity);
		}
		yield return null;
	}

	
	public void Main ()
	{
	}
}
