/*
 * Swaps a pressed button back to its raised prefab at its original position, once
 * ExplodeOnImpact.EnemiesRemaining drops to 1 or below or the static doIt flag is set.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class FuelDumpButtonDown : MonoBehaviour
{
	public Transform RedButtonUp;
	public static bool doIt = false;
	private Vector3 POS;
	public FuelDumpButtonDown()
	{
	}
	public void Awake()
	{
		this.POS = base.transform.position;
	}
	public void Update()
	{
		if (!(ExplodeOnImpact.EnemiesRemaining > 1))
		{
			doIt = true;
		}
		if (doIt)
		{
			doIt = false;
			UnityEngine.Object.Instantiate(RedButtonUp, POS, base.transform.rotation);
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	public void Main()
	{
	}
}
