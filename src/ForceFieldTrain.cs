/*
 * Blows up this object when it collides with anything tagged ForceField, leaving an explosion at
 * its position and rotation.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
[System.Serializable]
public class ForceFieldTrain : MonoBehaviour
{
	public Transform explosion;
	private Transform theClonedExplosion;
	public ForceFieldTrain()
	{
	}
	public void Update()
	{
	}
	public void OnCollisionEnter(Collision other)
	{
		if (RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(other.gameObject, "tag"), "ForceField"))
		{
			theClonedExplosion = UnityEngine.Object.Instantiate(explosion, base.transform.position, base.transform.rotation) as Transform;
			// Removes the whole game object, not just this component.
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	public void Main()
	{
	}
}
