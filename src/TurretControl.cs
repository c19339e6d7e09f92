/*
 * Turns the turret smoothly toward LookAtTarget and fires bullets at it while it is within
 * InRange; the static canShoot switch pauses aiming and firing for every turret.
 */
using UnityEngine;

[System.Serializable]
public class TurretControl : MonoBehaviour
{
	public Transform LookAtTarget;
	public float damp = 6;
	public Transform bulletPrefab;
	private int savedTime = 0;
	public float velocity = 3000;
	public float InRange = 100;

	public static bool canShoot = true;
	public void Awake()
	{
			canShoot = true;
	}
	

	public void FixedUpdate()
	{}
	
	public void Update()
	{
		if (LookAtTarget && canShoot)
		{
			Quaternion lookNow = Quaternion.LookRotation(LookAtTarget.position - transform.position);
	         transform.rotation = Quaternion.Slerp(transform.rotation, lookNow, Time.deltaTime * damp);
		}
		// Firing happens only during odd whole seconds of game time, so a time of 3.4 truncates to
		// 3 and allows a shot.
		int seconds = (int)Time.time;
		int odd = seconds%2;
		if(odd != 0)
		{
			if(LookAtTarget)
			{
				Vector3 toTarget;
				float sqrLength;
				toTarget = (LookAtTarget.position - this.transform.position);
				sqrLength = toTarget.sqrMagnitude;
				// Squared lengths are compared to avoid a square root; with InRange 100 the limit
				// is 10000.
				if(sqrLength < (InRange * InRange) && canShoot)
				{
					shoot(seconds);
				}
			}
		}
	}

	public void shoot(int seconds)
	{
		// savedTime holds the last second fired in, so at most one bullet spawns per odd second.
		if(seconds != savedTime)
		{
			Transform clone = (Transform)Instantiate(bulletPrefab, transform.Find("TurretSpawnPoint").transform.position, Quaternion.identity);
			clone.gameObject.tag = "enemyProjo";
			clone.rigidbody.AddForce(transform.forward * velocity);
			savedTime = seconds;
		}
	}
	
	public void Main()
	{
	}
}
