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

	/// <summary>
	/// Spawns one copy of spawn at this object's pose after time seconds.
	/// </summary>
	public IEnumerator Smoke()
	{
		object spawnInstance;
		yield return new WaitForSeconds(time);
		spawnInstance = Instantiate(spawn, transform.position, transform.rotation);
	yield break;
	}
}
