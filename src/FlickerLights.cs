/*
 * Repeatedly turns the light off, then on, for flickTime each; the flickering flag stops Update
 * from starting overlapping coroutines.
 */
using System.Collections;
using UnityEngine;

public class FlickerLights : MonoBehaviour
{
	public float flickTime = 0.2f;
	private bool flickering;

	public void Update()
	{
		if (!this.flickering)
		{
			base.StartCoroutine(this.Flicker());
		}
	}

	public IEnumerator Flicker()
	{
		this.flickering = true;
		base.transform.light.enabled = false;
		yield return new WaitForSeconds(this.flickTime);
		base.transform.light.enabled = true;
		yield return new WaitForSeconds(this.flickTime);
		this.flickering = false;
	}
}
