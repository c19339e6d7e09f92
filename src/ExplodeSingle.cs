/*
 * On any collision, spawns the explosion prefab at this object's position and rotation, then
 * destroys the object.
 */
using System;
using UnityEngine;

public class ExplodeSingle : MonoBehaviour
{
	public Transform explosion;
	private Transform theClonedExplosion;

	public void OnCollisionEnter()
	{
		this.theClonedExplosion = (UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation) as Transform);
		UnityEngine.Object.Destroy(this.gameObject);
	}
}
