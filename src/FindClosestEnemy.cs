using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Drives the tank toward the nearest "Enemy"-tagged object. Once none remain, it drives to
/// EscapePortal.
/// </summary>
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
		GameObject gameObject = GameObject.Find("ForceFieldTank");
		this.escapePortal = GameObject.Find("EscapePortal");
	}

	public void Update()
	{
		// Unity's bool check treats a destroyed target as missing, which triggers a retarget.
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
		Vector3 a = Vector3.zero;
		Vector3 vector = Vector3.zero;
		if (FindClosestEnemy.CanShoot)
		{
			a = this.target.position - base.transform.position;
			vector = base.rigidbody.velocity;
		}
		// The tank stops within StopDist (20). While CanShoot is false, a stays zero, so the tank
		// also stays still.
		if (a.magnitude < this.StopDist)
		{
			vector = Vector3.zero;
		}
		else
		{
			vector = a.normalized * this.speed;
		}
		base.rigidbody.velocity = vector;
	}

	public void LateUpdate()
	{
		Quaternion quaternion = Quaternion.LookRotation(this.target.position - base.transform.position);
		base.transform.rotation = Quaternion.Slerp(base.transform.rotation, quaternion, Time.deltaTime * this.damping);
		// Whole seconds decide the action. Odd seconds fire and even seconds snap to face the
		// target; for example, Time.time 5.7 gives 5, so it fires.
		int num = checked((int)Time.time);
		int num2 = num % 2;
		if (num2 != 0)
		{
			if (this.target)
			{
				float sqrMagnitude = (this.target.position - base.transform.position).sqrMagnitude;
				// This compares squared distances, so InRange 30 means a limit of 900.
				if (sqrMagnitude < this.InRange * this.InRange && FindClosestEnemy.CanShoot)
				{
					this.shoot(num);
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
		GameObject[] array = GameObject.FindGameObjectsWithTag("Enemy");
		this.enemies = new Transform[array.Length];
		for (int i = 0; i < array.Length; i = checked(i + 1))
		{
			this.enemies[i] = array[i].transform;
		}
		// With no enemies left, the tank heads for the portal and the bullet prefab is cleared.
		if (array.Length == 0)
		{
			this.isEmpty = true;
			this.target = this.escapePortal.transform;
			base.transform.collider.isTrigger = false;
			this.bulletPrefab = null;
		}
	}

	public Transform FindClosest(Transform[] targets)
	{
		// Distances are measured from the position saved in Awake, not the current one. The
		// targets must not be empty.
		float sqrMagnitude = (this.enemies[0].position - this.tankPosition).sqrMagnitude;
		int num = 0;
		int num2 = 1;
		while (num2 < targets.Length)
		{
			float sqrMagnitude2 = (this.enemies[num2].position - this.tankPosition).sqrMagnitude;
			if (sqrMagnitude2 < sqrMagnitude)
			{
				sqrMagnitude = sqrMagnitude2;
				num = num2;
			}
			num2 = checked(num2 + 1);
		}
		base.StartCoroutine(this.Wait());
		return this.enemies[num];
	}

	public void shoot(object seconds)
	{
		// savedTime holds the last second fired, so the tank fires at most one shot per whole
		// second; with the bullet prefab cleared it fires none.
		if (this.bulletPrefab && !object.Equals(seconds, this.savedTime))
		{
			Transform bullet = UnityEngine.Object.Instantiate(this.bulletPrefab, base.transform.Find("TankSpawnPoint").transform.position, Quaternion.identity) as Transform;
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

	public IEnumerator OnCollisionEnter(Collision other)
	{
		// After the mission is complete, touching the portal stops firing. The tank is removed 10
		// seconds later.
		if (ExplodeOnImpact.IsDone && other.gameObject.tag == "EscapePortal")
		{
			FindClosestEnemy.CanShoot = false;
			yield return null;
			yield return new WaitForSeconds(10f);
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
