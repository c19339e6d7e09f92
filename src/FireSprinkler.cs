/*
 * While the static alarmed flag is true, fires a pair of bullets per odd whole second in opposite
 * directions along the Barrels child's forward axis. On even seconds it instead turns 2.5 degrees
 * per frame. Awake clears the flag.
 */
using System;
using UnityEngine;

public class FireSprinkler : MonoBehaviour
{
	public Transform bulletPrefab;
	public static bool alarmed = false;
	private float velocity = 200f;
	private int savedTime = 0;

	public void Awake()
	{
		FireSprinkler.alarmed = false;
	}

	public void Update()
	{
		int seconds = (int)Time.time;
		if (FireSprinkler.alarmed)
		{
			if (seconds % 2 != 0)
			{
				this.Shoot(seconds);
			}
			else
			{
				base.transform.Rotate(0f, 2.5f, 0f);
			}
		}
	}

	public void Shoot(object seconds)
	{
		// savedTime records the last second fired, so each odd second yields one pair.
		if (!object.Equals(seconds, this.savedTime))
		{
			Transform bullet = UnityEngine.Object.Instantiate(this.bulletPrefab, base.transform.Find("SprinklerSpawnPoint").transform.position, Quaternion.identity) as Transform;
			// The enemyProjo tag is what ExplodeOnImpact checks to destroy the player.
			bullet.gameObject.tag = "enemyProjo";
			bullet.rigidbody.AddForce(base.transform.Find("Barrels").forward * this.velocity, ForceMode.Impulse);
			Transform bullet2 = UnityEngine.Object.Instantiate(this.bulletPrefab, base.transform.Find("SprinklerSpawnPoint2").transform.position, Quaternion.identity) as Transform;
			bullet2.gameObject.tag = "enemyProjo";
			bullet2.rigidbody.AddForce(-base.transform.Find("Barrels").forward * this.velocity, ForceMode.Impulse);
			this.savedTime = (int)seconds;
		}
	}
}
