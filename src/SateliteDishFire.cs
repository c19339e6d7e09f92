/*
 * After TimeBomb.blow turns true, waits time seconds and then spawns spawn at this object's pose
 * once; didIt blocks repeats.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class SateliteDishFire : MonoBehaviour
{
	public float time;
	public Transform spawn;
	private bool didIt;
	public SateliteDishFire()
	{
		time = 1;
	}

	public void Update()
	{
		if (TimeBomb.blow && !didIt)
		{
			didIt = true;
			StartCoroutine(Smoke());
		}
	}

	public IEnumerator Smoke()
	{
		yield return new WaitForSeconds(time);
		Instantiate(spawn, transform.position, transform.rotation);
	yield break;
	}
}
