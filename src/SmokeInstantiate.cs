/*
 * Holds a prefab with time, pos and rot settings, which default to 10, 0 and 0.
 */
using UnityEngine;

[System.Serializable]
public class SmokeInstantiate : MonoBehaviour
{
	public float time;
	public float pos;
	public float rot;
	public Transform fab;
	public SmokeInstantiate()
	{
		time = 10f;
		pos = 0f;
		rot = 0f;
	}

	public void Update()
	{
	}
}
