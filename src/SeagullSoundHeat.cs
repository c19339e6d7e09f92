/*
 * Counts the shared static heat value down by elapsed seconds while it is positive.
 */
using UnityEngine;

[System.Serializable]
public class SeagullSoundHeat : MonoBehaviour
{
	public SeagullSoundHeat()
	{
	}
	public static float heat = 0f;

	public void Update()
	{
		if (heat > 0)
			heat -= Time.deltaTime;
	}
}
