/*
 * Waits until the shared static blow flag is set (DetonateButton sets it), then removes the object
 * named "Ammo Barrier" and, after a short delay, replaces this bomb with an explosion, plus smoke
 * if ShowSmoke is on.
 */
using UnityEngine;
using System.Collections;

public class AmmoTimeBomb : MonoBehaviour
{
	public float time = 10;
	public bool ShowSmoke = false;
	public Transform SmokePrefab;
	public Transform explosion;
	public static bool blow = false;
	public static bool fire = false; 

	private Transform theClonedExplosion;
	private Transform theClonedSmoke;
	private bool didIt;
	
	void Awake()
	{
		// Static flags survive a scene load, so clearing them here keeps a stale true from
		// detonating the bomb at once.
		blow = false;
		fire = false;
	}
	
	void Update ()
	{
		if (blow && !didIt)
		{
			// blow stays true, so didIt starts both coroutines only once.
			didIt = true;
			StartCoroutine(StartSmoke());
			StartCoroutine (pop());

			GameObject obstacle = GameObject.Find("Ammo Barrier");
			Destroy(obstacle);
		}
	}

////	Bomb pre-detonation timer                     ////
	IEnumerator pop()
	{
		// With the default time of 10 the wait is 10 - 9 = 1 second; StartSmoke uses the same
		// delay, so smoke and explosion appear together.
		yield return new WaitForSeconds(time-9);
		Destroy(gameObject);
		theClonedExplosion = Instantiate(explosion, transform.position, transform.rotation) as Transform;
	}

	IEnumerator StartSmoke()
	{
		if (ShowSmoke) 
		{
			yield return new WaitForSeconds(time-9);
			theClonedSmoke = Instantiate(SmokePrefab, transform.position, transform.rotation) as Transform;
		}
	}
}
