using System.Collections;
using UnityEngine;

public class FlickerLights : MonoBehaviour
{
	public float flickTime = 0.2f;

	public void Update()
	{
		// A new flicker coroutine starts every frame, so the runs overlap on the same light.
		base.StartCoroutine(this.Flicker());
	}

	public IEnumerator Flicker()
	{
		base.transform.light.enabled = false;
		yield return new WaitForSeconds(this.flickTime);
		base.transform.light.enabled = true;
		yield return new WaitForSeconds(this.flickTime);
	}
}
