/*
 * Same delayed explosion as FuelDumpTank, triggered by its own static blow flag, but with a 0.02 s
 * pause before the culling-mask change and no sound.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;
[System.Serializable]
public class FuelDumpTank_1 : MonoBehaviour
{
	public float time;
	public LayerMask MyLayers;
	public Transform explosion;
	private Transform theClonedExplosion;
	private bool didIt;
	public static bool blow = false;
	private Transform p2;
	public FuelDumpTank_1()
	{
		this.time = 10f;
		this.didIt = false;
	}
	public void Awake()
	{
		didIt = false;
		p2 = GameObject.Find("FuelTank_2").transform;
	}
	public void Update()
	{
		if (blow)
		{
			StartCoroutine(pop());
		}
	}
	public IEnumerator pop()
	{
		if (!didIt)
		{
			didIt = true;
			// With the default time of 10, the explosion appears 10 s after the first pop and the
			// mask changes 0.02 s later.
			yield return new WaitForSeconds(time);
			theClonedExplosion = UnityEngine.Object.Instantiate(explosion, base.transform.position, base.transform.rotation) as Transform;
			yield return new WaitForSeconds(0.02f);
			Camera.main.cullingMask = MyLayers;
			UnityEngine.Object.Destroy(this);
		}
	}
	public void Main()
	{
	}
}
