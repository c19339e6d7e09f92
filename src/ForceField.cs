/*
 * Guards the train. Entering the field as Player or Car destroys the engine and fuel car in
 * explosions. Once ExplodeOnImpact.EnemiesRemaining equals 96, the field, its wires and the tank's
 * field are removed and FindClosestEnemy.CanShoot is set.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;
[System.Serializable]
public class ForceField : MonoBehaviour
{
	public static GameObject train;
	public static GameObject car;
	private GameObject wires;
	public Transform explosion;
	private Transform theClonedExplosion;
	private GameObject tankFField;
	public ForceField()
	{
	}
	public void Awake()
	{
		train = GameObject.Find("Engine");
		car = GameObject.Find("Fuel Car");
		wires = GameObject.Find("ForceFieldWires");
		tankFField = GameObject.Find("ForceFieldTank");
	}
	public void Update()
	{
		// Destroy takes effect at the end of the frame, so this body runs once before the
		// component is gone.
		if (ExplodeOnImpact.EnemiesRemaining == 96)
		{
			UnityEngine.Object.Destroy(gameObject);
			UnityEngine.Object.Destroy(wires);
			UnityEngine.Object.Destroy(tankFField);
			car.transform.audio.Stop();
			FindClosestEnemy.CanShoot = true;
		}
	}
	public IEnumerator OnTriggerEnter(Collider other)
	{
		yield return (
			new WaitForSeconds(0.2f));
		// The 0.2 s delay comes before the tag check, so every entry waits even if it is then
		// ignored.
		if ((other.gameObject.tag == "Player" || other.gameObject.tag == "Car") && train)
		{
			// Both engine and fuel car blow up whichever of them triggered it; once the train is
			// gone, a later entry does nothing.
			ExplodeOnImpact.dead = true;
			theClonedExplosion = UnityEngine.Object.Instantiate(explosion, train.transform.position, train.transform.rotation) as Transform;
			UnityEngine.Object.Destroy(train);
			theClonedExplosion = UnityEngine.Object.Instantiate(explosion, car.transform.position, car.transform.rotation) as Transform;
			UnityEngine.Object.Destroy(car);
		}
	}
	public void Main()
	{
	}
}
