/*
 * Destroys the object it sits on when it collides with a matching object, spawning the explosion
 * prefab in its place, and keeps the shared enemy counters shown on screen. Start copies
 * MoveAround.GlobalCount into both static counters and clears IsDone and dead. Each enemy
 * destroyed by a player projectile lowers EnemiesRemaining, and a player hit by an enemy
 * projectile sets dead. OnGUI shows the count and sets IsDone at zero, which FindClosestEnemy
 * reads before letting the tank leave through the portal.
 */
using System;
using UnityEngine;

public class ExplodeOnImpact : MonoBehaviour
{
	/// <summary>
	/// Guards each instance so it can only explode and decrement once, since several contacts can
	/// arrive before the deferred Destroy removes the object.
	/// </summary>
	private bool spawned = false;
	public Transform explosion;
	private Transform theClonedExplosion;
	public static int EnemiesTotal = 10;
	public static int EnemiesRemaining = 10;
	public static bool IsDone = false;
	public static bool dead = false;
	public static bool IsMe = false;

	public void Start()
	{
		// These fields are static, so every instance's Start writes the same values into counters
		// shared by all instances.
		ExplodeOnImpact.EnemiesRemaining = MoveAround.GlobalCount;
		ExplodeOnImpact.EnemiesTotal = MoveAround.GlobalCount;
		Time.timeScale = 1f;
		ExplodeOnImpact.IsDone = false;
		ExplodeOnImpact.dead = false;
	}

	public void OnCollisionEnter(Collision other)
	{
		if (this.gameObject.tag == "Enemy" && other.gameObject.tag == "playerProjo")
		{
			if (this.spawned)
			{
				return;
			}
			this.spawned = true;
			// Destroy takes effect at the end of the frame, so the position and rotation read on
			// the next line are still valid.
			UnityEngine.Object.Destroy(this.gameObject);
			this.theClonedExplosion = (UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation) as Transform);
			ExplodeOnImpact.EnemiesRemaining--;
		}
		else if (this.gameObject.tag == "Player" && other.gameObject.tag == "enemyProjo")
		{
			if (this.spawned)
			{
				return;
			}
			this.spawned = true;
			UnityEngine.Object.Destroy(this.gameObject);
			ExplodeOnImpact.dead = true;
			this.theClonedExplosion = (UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation) as Transform);
		}
		else if (this.gameObject.tag == "Tree")
		{
			// Trees explode on contact with anything, because this branch does not check the other
			// object's tag.
			if (this.spawned)
			{
				return;
			}
			this.spawned = true;
			UnityEngine.Object.Destroy(this.gameObject);
			this.theClonedExplosion = (UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation) as Transform);
		}
		else if (this.gameObject.tag == "enemyProjo" && other.gameObject.tag == "PlayerLaser")
		{
			if (this.spawned)
			{
				return;
			}
			this.spawned = true;
			UnityEngine.Object.Destroy(this.gameObject);
			this.theClonedExplosion = (UnityEngine.Object.Instantiate(this.explosion, this.transform.position, this.transform.rotation) as Transform);
		}
	}

	public void OnGUI()
	{
		// The box switches to the completion message only when the count is exactly zero, and
		// IsDone is raised on that same GUI pass.
		if (ExplodeOnImpact.EnemiesRemaining == 0)
		{
			GUI.Box(new Rect(0f, 0f, 250f, 25f), "Mission complete, find escape portal");
			ExplodeOnImpact.IsDone = true;
		}
		else
		{
			// For example, with 3 of 10 enemies left this reads "3 Remaining Of 10".
			GUI.Box(new Rect(0f, 0f, 150f, 25f), ExplodeOnImpact.EnemiesRemaining + " Remaining Of " + ExplodeOnImpact.EnemiesTotal);
		}
	}
}
