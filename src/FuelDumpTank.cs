/*
 * Explodes the tank a delay after the static blow flag is set, then switches the main camera's
 * culling mask and plays FuelTank_2's sound.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;
[System.Serializable]
public class FuelDumpTank : MonoBehaviour
{
	public float time;
	public LayerMask MyLayers;
	public Transform explosion;
	private Transform theClonedExplosion;
	private bool didIt;
	public static bool blow = false;
	public static Transform P2;
	public FuelDumpTank()
	{
		this.time = 10f;
		this.didIt = false;
	}
	public void Awake()
	{
		didIt = false;
		P2 = GameObject.Find("FuelTank_2").transform;
	}
	public void Update()
	{
		if (blow)
		{
			// Starts pop every frame while blow is true; didIt lets only the first run proceed,
			// and Destroy(this) removes just this component, which ends the polling.
			StartCoroutine(pop());
		}
	}
	public IEnumerator pop()
	{
		if (!didIt)
		{
			didIt = true;
			yield return new WaitForSeconds(time);
			theClonedExplosion = UnityEngine.Object.Instantiate(explosion, base.transform.position, base.transform.rotation) as Transform;
			yield return new WaitForSeconds(0.2f);
			Camera.main.cullingMask = MyLayers;
			P2.audio.Play();
			UnityEngine.Object.Destroy(this);
		}
	}
	public void Main()
	{
	}
}
