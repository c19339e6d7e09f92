/*
 * Drives a tank that hunts Enemy-tagged objects and then heads for the escape portal. When no
 * target is set, Update collects enemies with GetEnemies, picks the nearest with FindClosest, and
 * sets the rigidbody velocity straight at it. LateUpdate turns the tank toward the target and
 * fires on odd seconds while it is in range. The static CanShoot flag gates this for every
 * instance at once.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;
[System.Serializable]
public class FootHillsTank : MonoBehaviour
{
	/// <summary>
	/// Stop radius; InRange is the firing radius and velocity is the force given to each bullet.
	/// </summary>
	private float StopDist;
	public Transform bulletPrefab;
	public static Transform target;
	public float speed;
	public float damping;
	public float InRange;
	private float velocity;
	/// <summary>
	/// Whole second of the last firing call, used by shoot and shoot2 to allow one bullet per
	/// second.
	/// </summary>
	private int savedTime;
	/// <summary>
	/// Captured once in Awake, so FindClosest measures from the spawn point rather than the current
	/// position.
	/// </summary>
	private Vector3 tankPosition;
	private Transform[] enemies;
	private CharacterController controller;
	public static bool CanShoot = false;
	private bool isEmpty;
	private GameObject escapePortal;
	public static GameObject altTarget;
	private bool done;
	public FootHillsTank()
	{
		this.StopDist = 20f;
		this.speed = 80f;
		this.damping = 3f;
		this.InRange = 30f;
		this.velocity = 4000f;
		this.savedTime = 0;
		this.isEmpty = false;
		this.done = false;
	}
	public void Awake()
	{
		this.tankPosition = base.transform.position;
		CanShoot = true;
		escapePortal = GameObject.Find("EscapePortal");
		altTarget = GameObject.Find("Hover_Tank");
	}
	public void Update()
	{
		// Retargets only once the old target is gone; with no enemies left, the portal becomes the
		// target at speed 150.
		if (!target && CanShoot)
		{
			target = null;
			GetEnemies();
			FindClosest(enemies);
			if (!isEmpty)
			{
				target = FindClosest(enemies);
			}
			else
			{
				if (isEmpty)
				{
					target = escapePortal.transform;
					this.speed = 150f;
				}
			}
		}
		Vector3 toTarget = default(Vector3);
		Vector3 track = default(Vector3);
		if (CanShoot)
		{
			// When CanShoot is false toTarget stays zero, so the magnitude test below stops the tank.
			toTarget = target.position - base.transform.position;
			track = base.rigidbody.velocity;
		}
		// Example: a target 50 units away gives a velocity of 80 along the direction to it; under
		// 20 units the velocity is zero.
		if (toTarget.magnitude < this.StopDist)
		{
			track = Vector3.zero;
		}
		else
		{
			track = toTarget.normalized * this.speed;
		}
		base.rigidbody.velocity = track;
	}
	public void LateUpdate()
	{
		Quaternion lookNow = Quaternion.LookRotation(target.position - base.transform.position);
		// Turns deltaTime times damping of the way each frame, for example 0.05 at 60 fps with
		// damping 3.
		base.transform.rotation = Quaternion.Slerp(base.transform.rotation, lookNow, Time.deltaTime * this.damping);
		int seconds = (int) Time.time;
		// Odd seconds may fire and even seconds snap to face the target; range is compared
		// squared, so 900 for InRange 30.
		if (seconds % 2 != 0)
		{
			if (target)
			{
				float sqrMagnitude = (target.position - base.transform.position).sqrMagnitude;
				if (sqrMagnitude < this.InRange * this.InRange)
				{
					// The target's name picks the projectile tag: playerProjo for a turret, Rocket
					// for the hover tank.
					if (CanShoot && target.name == "TurretPrefab")
					{
						shoot(seconds);
					}
					if (CanShoot && target.name == "Hover_Tank")
					{
						shoot2(seconds);
					}
				}
			}
		}
		else
		{
			base.transform.LookAt(target);
		}
	}
	public void GetEnemies()
	{
		GameObject[] enemyObjects = GameObject.FindGameObjectsWithTag("Enemy");
		this.enemies = new Transform[enemyObjects.Length];
		for (int i = 0; i < enemyObjects.Length; i++)
		{
			this.enemies[RuntimeServices.NormalizeArrayIndex(this.enemies, i)] = enemyObjects[RuntimeServices.NormalizeArrayIndex(enemyObjects, i)].transform;
		}
		if (enemyObjects.Length == 0)
		{
			this.isEmpty = true;
			target = escapePortal.transform;
			RuntimeServices.SetProperty(base.transform.collider, "isTrigger", false);
			this.bulletPrefab = null;
		}
	}
	public Transform FindClosest(Transform[] targets)
	{
		if (enemies.Length == 0)
		{
			return null;
		}
		float closestDistance = (enemies[RuntimeServices.NormalizeArrayIndex(enemies, 0)].position - tankPosition).sqrMagnitude;
		int closest = 0;
		for (int i = 1; i < targets.Length; i++)
		{
			float distance = (enemies[RuntimeServices.NormalizeArrayIndex(enemies, i)].position - tankPosition).sqrMagnitude;
			if (distance < closestDistance)
			{
				closestDistance = distance;
				closest = i;
			}
		}
		StartCoroutine(Wait());
		return enemies[RuntimeServices.NormalizeArrayIndex(enemies, closest)];
	}
	public void shoot(System.Object seconds)
	{
		// One bullet per second: later frames in the same odd second match savedTime and skip, so
		// shots come at seconds 3, 5, 7.
		if (!RuntimeServices.EqualityOperator(seconds, savedTime))
		{
			System.Object bullet = UnityEngine.Object.Instantiate(bulletPrefab, base.transform.Find("TankSpawnPoint").transform.position, Quaternion.identity);
			System.Object bulletObject = RuntimeServices.GetProperty(bullet, "gameObject");
			RuntimeServices.SetProperty(bulletObject, "tag", "playerProjo");
			UnityRuntimeServices.Invoke(RuntimeServices.GetProperty(bullet, "rigidbody"), "AddForce", new System.Object[] { base.transform.forward * velocity }, typeof(MonoBehaviour));
		}
		savedTime = RuntimeServices.UnboxInt32(seconds);
	}
	public void shoot2(System.Object seconds)
	{
		if (!RuntimeServices.EqualityOperator(seconds, savedTime))
		{
			System.Object bullet = UnityEngine.Object.Instantiate(bulletPrefab, base.transform.Find("TankSpawnPoint").transform.position, Quaternion.identity);
			System.Object bulletObject = RuntimeServices.GetProperty(bullet, "gameObject");
			RuntimeServices.SetProperty(bulletObject, "tag", "Rocket");
			UnityRuntimeServices.Invoke(RuntimeServices.GetProperty(bullet, "rigidbody"), "AddForce", new System.Object[] { base.transform.forward * velocity }, typeof(MonoBehaviour));
		}
		savedTime = RuntimeServices.UnboxInt32(seconds);
	}
	public IEnumerator WaitSeconds()
	{
		yield return (
			new WaitForSeconds(1));
	}
	public IEnumerator Wait()
	{
		yield return (
			null);
	}
	public IEnumerator OnCollisionEnter(Collision other)
	{
		if (ExplodeOnImpact.IsDone == true && RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(other.gameObject, "tag"), "EscapePortal"))
		{
			// Clears the shared flag, which stops every tank, then destroys this one after one
			// frame and ten seconds.
			CanShoot = false;
			yield return null;
			yield return (
				new WaitForSeconds(10));
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	public void Main()
	{
	}
}
