using UnityEngine;

/// <summary>
/// Turns a bot smoothly toward its target and tells MUTHA_AI, through CanShoot, that the target is
/// near.
/// </summary>
[System.Serializable]
public class SmoothMUTHAFollow : MonoBehaviour
{
	public Transform target;
	public float damping = 3;
	public float InRange = 100;

	public static bool CanShoot = false;

	public void Awake()
	{
		if (!target && GameObject.FindWithTag("Player"))
			target = GameObject.FindWithTag("Player").transform;
	}

	public void Update()
	{
		CanShoot = target && (target.position - transform.position).sqrMagnitude < InRange * InRange;
		if (target)
		{
			Quaternion lookNow = Quaternion.LookRotation(target.position - transform.position);
			transform.rotation = Quaternion.Slerp(transform.rotation, lookNow, Time.deltaTime * damping);
		}
	}
}
