/*
 * Drives a rigidbody toward a waypoint, which defaults to the Player-tagged object. When the
 * player or one of its projectiles hits it, it opens the arena: both gates drop below ground and
 * BackStop becomes passable. It then removes itself and the guard rail and leaves an explosion.
 */
using UnityEngine;

public class Barrier : MonoBehaviour {

    public Transform wayPoint;
    public float speed = 20;
    public float StopDist = 80;
	public Transform explosion;
	
	private Transform theClonedExplosion;
	private Transform theGate;
	private Transform otherGate;
	private GameObject guardRail;
	private Transform backStop;
	
    void Awake()
    {
        if (wayPoint == null && GameObject.FindWithTag("Player"))
            wayPoint = GameObject.FindWithTag("Player").transform;
			
		theGate = GameObject.Find("Gate_5").transform;
		otherGate = GameObject.Find("Gate_4").transform;
		guardRail = GameObject.Find("GuardRail_One");
		backStop = GameObject.Find("BackStop").transform;
    }

    void Update()
    {
        Vector3 goalPoint = wayPoint.position;

        Vector3 newVelocity = goalPoint - transform.position;
        Vector3 track = rigidbody.velocity;
        // A target 100 units away gives a velocity of 20 along the direction to it; at 50 units,
        // inside StopDist 80, the barrier stops.
        if (newVelocity.magnitude < StopDist)
            track = Vector3.zero;
        else
            track = newVelocity.normalized * speed;
        rigidbody.velocity = track;
    }

    void OnCollisionEnter(Collision hit)
    {
		if((hit.gameObject.tag == "playerProjo") || (hit.gameObject.tag == "Player"))
        {
		 // Negating y sinks each gate below ground. ArenaGate later puts Gate_5 back at this x and
		 // z with a positive y.
		 theGate.transform.position = new Vector3(1155.055f,20.31772f*-1, 660.5284f);
		 otherGate.transform.position = new Vector3(1532.052f,21.27467f*-1, 708.4946f);
         backStop.collider.isTrigger = true;
		 Destroy(guardRail);
		 Destroy(gameObject);
		 theClonedExplosion = Instantiate(explosion, transform.position, transform.rotation) as Transform;
      }
    }
}
