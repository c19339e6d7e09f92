/*
 * Launches a rocket at the object named WayPoint once AmmoTimeBomb.blow is set, and destroys both
 * with an explosion when they collide. Update starts Go a single time. Go waits time seconds,
 * plays the launch sound, turns to face the waypoint and sets a straight-line velocity.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AmmoDumpRocket : MonoBehaviour
{
    public float speed = 150f;
    
    private Transform wayPoint;
    
    public Transform explosion;
    
    private Transform theClonedExplosion;
    
    public float time = 6f;
    
    private bool didIt;
    
    public void Awake()
    {
        wayPoint = GameObject.Find("WayPoint").transform;
    }
    
    public void Update()
    {
        if (AmmoTimeBomb.blow && !didIt)
        {
            // blow stays true, so didIt starts Go only once.
            didIt = true;
            StartCoroutine(Go());
        }
    }
    
    public void OnCollisionEnter (Collision other)
    {
        if (other.gameObject.tag == "WayPoint")
        {
            Destroy(gameObject);
            theClonedExplosion = (Transform)Instantiate(explosion, transform.position, transform.rotation);
            Destroy(other.gameObject);
        }
    }
    
    public IEnumerator Go()
    {
        Transform engine = GameObject.Find("Engine").transform;
        yield return new WaitForSeconds(time);
        audio.Play();
        Vector3 w = wayPoint.position;
        transform.LookAt(wayPoint);
        Vector3 direction = w - transform.position;
        Vector3 v = rigidbody.velocity;
        // Speed sets only the magnitude: with the default 150, the rocket moves at 150 units per
        // second along the line to the waypoint.
        v = direction.normalized * speed;
        rigidbody.velocity = v;
    }
}
