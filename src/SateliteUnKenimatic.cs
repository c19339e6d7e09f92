/*
 * After TimeBomb.blow is set, waits time seconds and then clears isKinematic on the SateliteCone
 * rigidbody so physics moves it.
 */
using UnityEngine;

[System.Serializable]
public class SateliteUnKenimatic : MonoBehaviour
{
	public float time;
	Transform cone;
	public SateliteUnKenimatic()
	{
		time = 1;
	}

	public void Awake()
	{
		cone = GameObject.Find("SateliteCone").transform;
	}

	public void Update()
	{
		if (TimeBomb.blow)
			StartCoroutine(UnKen());
	}

	public System.Collections.IEnumerator UnKen()
	{
		yield return new WaitForSeconds(time);
		cone.GetComponent<Rigidbody>().isKinematic = false;
	yield break;
	}
}
