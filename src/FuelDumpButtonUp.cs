/*
 * When the player touches this raised button, the pressed prefab replaces it and a sound plays.
 * Half a second later, both fuel tanks are told to blow, the shared enemy counter drops by one and
 * the button is removed.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;
[System.Serializable]
public class FuelDumpButtonUp : MonoBehaviour
{
	public Transform buttonDown;
	private Vector3 POS;
	private bool didIt;
	public FuelDumpButtonUp()
	{
	}
	public void Awake()
	{
		this.POS = base.transform.position;
	}
	public IEnumerator OnTriggerEnter(Collider other)
	{
		// didIt ignores repeat triggers during the 0.5 s wait before the button is destroyed.
		if (other.gameObject.tag == "Player" && !didIt)
		{
			didIt = true;
			UnityEngine.Object.Instantiate(buttonDown, POS, base.transform.rotation);
			audio.Play();
			yield return new WaitForSeconds(0.5f);
			FuelDumpTank.blow = true;
			FuelDumpTank_1.blow = true;
			ExplodeOnImpact.EnemiesRemaining = ExplodeOnImpact.EnemiesRemaining - 1;
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	public void Main()
	{
	}
}
