/*
 * Moves a tank rigidbody toward the nearest "Enemy"-tagged object, turning toward it and firing
 * bullets when it is in range. Once no enemies remain it targets the EscapePortal object at a
 * higher speed. The static CanShoot gates targeting, movement and firing; Awake clears it. Update
 * chooses a target whenever the current one is gone and sets the velocity. LateUpdate then turns
 * toward that target and fires on odd seconds. Touching the portal after ExplodeOnImpact.IsDone
 * clears CanShoot and destroys the tank ten seconds later.
 */
using System;
using System.Collections;
using UnityEngine;

public class FindClosestEnemy : MonoBehaviour
{
	public static bool CanShoot = false;
	private float StopDist = 20f;
	public Transform bulletPrefab;
	public float speed = 80f;
	public float damping = 3f;
	public float InRange = 30f;
	private float velocity = 4000f;
	private int savedTime = 0;
	private Transform target;
	private Vector3 tankPosition;
	private Transform[] enemies;
	private CharacterController controller;
	private bool isEmpty = false;
	private GameObject escapePortal;
	private bool done = false;

	public void Awake()
	{
		this.tankPosition = base.transform.position;
		FindClosestEnemy.CanShoot = false;
		this.escapePortal = GameObject.Find("EscapePortal");
	}

	public void Update()
	{
		// Unity's bool conversion treats a destroyed target as missing, so killing the current
		// enemy triggers a fresh search.
		if (!this.target && FindClosestEnemy.CanShoot)
		{
			this.target = null;
			this.GetEnemies();
			if (!this.isEmpty)
			{
				this.FindClosest(this.enemies);
			}
			if (!this.isEmpty)
			{
				this.target = this.FindClosest(this.enemies);
			}
			else if (this.isEmpty)
			{
				this.target = this.escapePortal.transform;
				this.speed = 150f;
			}
		}
		Vector3 toTarget = Vector3.zero;
		Vector3 track = Vector3.zero;
		if (FindClosestEnemy.CanShoot)
		{
			toTarget = this.target.position - base.transform.position;
			track = base.rigidbody.velocity;
		}
		// The tank stops within StopDist (20). While CanShoot is false, toTarget stays zero, so the
		// tank also stays still.
		if (toTarget.magnitude < this.StopDist)
		{
			track = Vector3.zero;
		}
		else
		{
			// For example, a target 50 units away along x with speed 80 gives a velocity of (80,
			// 0, 0).
			track = toTarget.normalized * this.speed;
		}
		base.rigidbody.velocity = track;
	}

	public void LateUpdate()
	{
		// Each frame the tank covers a fraction of the remaining turn: with damping 3 at 60 fps
		// that is about 0.05 of it.
		Quaternion lookNow = Quaternion.LookRotation(this.target.position - base.transform.position);
		base.transform.rotation = Quaternion.Slerp(base.transform.rotation, lookNow, Time.deltaTime * this.damping);
		int seconds = (int)Time.time;
		// On odd whole seconds the tank may fire; on even seconds it snaps straight at the target
		// with LookAt.
		if (seconds % 2 != 0)
		{
			if (this.target)
			{
				float sqrMagnitude = (this.target.position - base.transform.position).sqrMagnitude;
				// The squared distance is compared with InRange squared, so 30 becomes 900.
				if (sqrMagnitude < this.InRange * this.InRange && FindClosestEnemy.CanShoot)
				{
					this.shoot(seconds);
				}
			}
		}
		else
		{
			base.transform.LookAt(this.target);
		}
	}

	public void GetEnemies()
	{
		GameObject[] enemyObjects = GameObject.FindGameObjectsWithTag("Enemy");
		this.enemies = new Transform[enemyObjects.Length];
		for (int i = 0; i < enemyObjects.Length; i++)
		{
			this.enemies[i] = enemyObjects[i].transform;
		}
		// With no enemies left, the tank targets the portal, makes its collider solid and clears
		// bulletPrefab, which stops shoot from firing.
		if (enemyObjects.Length == 0)
		{
			this.isEmpty = true;
			this.target = this.escapePortal.transform;
			base.transform.collider.isTrigger = false;
			this.bulletPrefab = null;
		}
	}

	public Transform FindClosest(Transform[] targets)
	{
		// Distances are squared and measured from the position saved in Awake. The first element
		// is read directly, so the array must be non-empty; for example, squared distances 400,
		// 100 and 900 pick index 1.
		float closestDistance = (this.enemies[0].position - this.tankPosition).sqrMagnitude;
		int closest = 0;
		int i = 1;
		while (i < targets.Length)
		{
			float distance = (this.enemies[i].position - this.tankPosition).sqrMagnitude;
			if (distance < closestDistance)
			{
				closestDistance = distance;
				closest = i;
			}
			i++;
		}
		// Wait only yields a single frame and has no effect on the returned transform.
		base.StartCoroutine(this.Wait());
		return this.enemies[closest];
	}

	public void shoot(object seconds)
	{
		// savedTime holds the last second fired, so the tank fires at most one shot per whole
		// second; with the bullet prefab cleared it fires none.
		if (this.bulletPrefab && !object.Equals(seconds, this.savedTime))
		{
			Transform bullet = UnityEngine.Object.Instantiate(this.bulletPrefab, base.transform.Find("TankSpawnPoint").transform.position, Quaternion.identity) as Transform;
			// The playerProjo tag is what ExplodeOnImpact checks to destroy an enemy.
			bullet.gameObject.tag = "playerProjo";
			bullet.rigidbody.AddForce(base.transform.forward * this.velocity);
			this.savedTime = (int)seconds;
		}
	}

	public IEnumerator WaitSeconds()
	{
		yield return new WaitForSeconds(1f);
	}

	public IEnumerator Wait()
	{
		yield return null;
	}

	/// <summary>
	/// Unity lets OnCollisionEnter run as a coroutine, so the tank can wait before destroying
	/// itself.
	/// </summary>
	public IEnumerator OnCollisionEnter(Collision other)
	{
		if (ExplodeOnImpact.IsDone && other.gameObject.tag == "EscapePortal")
		{
			FindClosestEnemy.CanShoot = false;
			yield return null;
			yield return new WaitForSeconds(10f);
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
