/*
 * Handles a yellow pit button. The player's touch plays a sound and bumps the shared
 * GlobalVar.pitButtonCount, then swaps in the pressed model and removes this one. Once Update has
 * seen the count at 3, a later trigger entry replaces RedButtonDownPit with a raised red button.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class PitButtons : MonoBehaviour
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
		GlobalVar.pitButtonCount = 0;
		DidIt = false;
	}

	
	public void Update ()
	{
		if (GlobalVar.pitButtonCount == 3)
			ready = true;
	}

	
	public IEnumerator OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player" && !(DidIt)) {
			// Set before the 0.1 s wait so repeat entries during it cannot count twice.
			DidIt = true;
			audio.Play ();
			GlobalVar.pitButtonCount = GlobalVar.pitButtonCount + 1;
			yield return new WaitForSeconds (0.1f);
			
			replaceButton = (Transform)Instantiate (YellowButtonDown, transform.position, transform.rotation);
			Destroy (gameObject);
			DidIt = false;
		}
		
		if (ready) {
			var redDown = GameObject.Find ("RedButtonDownPit");
			Destroy (redDown);
			var Pos = new Vector3 (620.1617f, 0.5709935f, 526.887f);
			Instantiate (RedButtonUp, Pos, Quaternion.identity);
		}
		yield return null;
	}

	
	public void Main ()
	{
	}
}
