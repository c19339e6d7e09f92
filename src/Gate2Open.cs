/*
 * Opens Gate_2 when the player steps on this button. After the press sound and a 0.4 s pause, a
 * pressed button replaces this one, and the gate plays its sound and jumps to a fixed world
 * position.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;
[System.Serializable]
public class Gate2Open : MonoBehaviour
{
	public Transform RedButtonDown;
	private Transform replaceButton;
	private bool DidIt;
	private Transform theGate;
	public Gate2Open()
	{
		this.DidIt = false;
	}
	public void Awake()
	{
		DidIt = false;
		theGate = GameObject.Find("Gate_2").transform;
	}
	public void Update()
	{
	}
	public IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player" && !DidIt)
		{
			// Set before the wait so that entries during the pause do not start a second opening.
			DidIt = true;
			audio.Play();
			yield return new WaitForSeconds(0.4f);
			replaceButton = UnityEngine.Object.Instantiate(RedButtonDown, base.transform.position, base.transform.rotation) as Transform;
			UnityEngine.Object.Destroy(gameObject);
			theGate.audio.Play();
			theGate.transform.position = new Vector3(1638.567f, 9.167557f, 1207.699f);
		}
	}
	public void Main()
	{
	}
}
