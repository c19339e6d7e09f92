/*
 * Flies the rocket straight at the object named InitWayPoint, then turns it toward the object
 * named TankTurret after it collides with the object tagged InitWayPoint.
 */
using UnityEngine;

[System.Serializable]
public class RocketPrefab : MonoBehaviour
{
	float speed;
	Transform wayPoint;
	float damping;
	public RocketPrefab()
	{
		speed = 50;
		damping = 3;
	}

	public void start()
	{
	}

	public void Awake()
	{
		wayPoint = GameObject.Find("InitWayPoint").transform;
	}

	public void Update()
	{
		Vector3 wayPointPosition = wayPoint.position;
		transform.LookAt(wayPoint);
		Vector3 directionDifference = wayPointPosition - transform.position;
		Vector3 movementForce = GetComponent<Rigidbody>().velocity;
		// Overwrites the velocity with a fixed-speed vector, so a target 10 units straight ahead
		// gives (0, 0, 50) whatever the distance.
		movementForce = directionDifference.normalized * speed;
		GetComponent<Rigidbody>().velocity = movementForce;
	}

	public void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag == "Enemy")
		{
			Destroy(gameObject);
		}
		else
		{
			if (other.gameObject.tag == "InitWayPoint")
			{
				Destroy(other.gameObject);
				wayPoint = GameObject.Find("TankTurret").transform;
			}
		}
	}
}
