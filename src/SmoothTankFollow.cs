using UnityEngine;

/// <summary>
/// The enemy hover tank: once alive it follows the Player, and fires at it while CanShoot.
/// </summary>
[System.Serializable]
public class SmoothTankFollow : MonoBehaviour
{
	public Transform target;
	public Transform bulletPrefab;
	public float speed = 20;
	public float StopDist = 30;
	public float damping = 3;
	public float velocity = 3000;
	public float InRange = 100;
	private int savedTime = 0;

	public static bool isAlive = false;
	public static bool CanShoot = false;

	public void Awake()
	{
		if (!target && GameObject.FindWithTag("Player"))
			target = GameObject.FindWithTag("Player").transform;
		CanShoot = false;
		isAlive = false;
	}

	public void Update()
	{
		if (!target)
			return;
		Vector3 toTarget = target.position - transform.position;
		Vector3 track = Vector3.zero;
		if (isAlive)
		{
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(toTarget), Time.deltaTime * damping);
			// Stops short of the Player, as Barrier does.
			if (toTarget.magnitude >= StopDist)
				track = toTarget.normalized * speed;
		}
		rigidbody.velocity = track;

		// One shot in each odd whole second while in range, as TurretControl fires.
		int seconds = (int)Time.time;
		if (CanShoot && seconds % 2 != 0 && seconds != savedTime && toTarget.sqrMagnitude < InRange * InRange)
		{
			Transform clone = (Transform)Instantiate(bulletPrefab, transform.Find("TankSpawnPoint").position, Quaternion.identity);
			clone.gameObject.tag = "enemyProjo";
			clone.rigidbody.AddForce(transform.forward * velocity);
			savedTime = seconds;
		}
	}
}
