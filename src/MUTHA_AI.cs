using UnityEngine;
using System.Collections;

[System.Serializable()]
///<summary>
///Enemy controller named MUTHA - you can have lots of different enemies follow your target.
///</summary>
public class MUTHA_AI : MonoBehaviour {
	
	//--------------
	//variables
	//--------------
	
	 public Transform wayPoint; //target for bot to follow place your player/target here
	 /// <summary>
	 /// Prefab spawned twice when this bot is hit.
	 /// </summary>
	 public Transform baby; 
	 //bot is cloned after it is destroyed by a laser, so now it has the option
	//to clone 2 new ones after it is destroyed to make things more challenging
	 
	 public float speed = 20; //speed of bot - 20 seemed good for the game
	 /// <summary>
	 /// The bot halts once it is closer than 80 units to its target.
	 /// </summary>
	 public float StopDist = 80; //distance to stop from target - 80 seemed good for the game
	 
	 /// <summary>
	 /// Static and shared by every bot. Any bot's Awake, including spawned babies, sets it back to
	 /// false.
	 /// </summary>
	 public static bool dead = false;
	 
	 public Transform explosion;
	 private Transform theClonedExplosion; //explosion spawn
	
	 Vector3 pos_L; //position of the object for the explosion to spawn
	 Vector3 pos_R; //position of the object for the explosion to spawn
	 Quaternion rot_L; //objects rotation on spawning to be used to make the explosion the same rotation as the target when cloned
     Quaternion rot_R; //objects rotation on spawning to be used to make the explosion the same rotation as the target when cloned
	//--------------
	//Awake
	//--------------
	 
	void Awake () {
		
		//first preset wayPoint is the player 
		if(!wayPoint && GameObject.FindWithTag("Player")) wayPoint = GameObject.FindWithTag("Player").transform;
		//bot lifecheck
		dead = false;
	}
	
	//--------------
	//Update
	//--------------
	
	void Update () {
	
		// sprintDirection stays zero unless SmoothMUTHAFollow.CanShoot is true. Zero length is
		// below StopDist, so the bot stands still.
		Vector3 enemyTarget, sprintDirection = Vector3.zero; //2 vectors to test the direction of your target much more accurate than waypoint nav 
		
		//test if user can shoot for "sprint" mode
	    if (SmoothMUTHAFollow.CanShoot) {
			enemyTarget = wayPoint.position; //direction the bot can go in
			
	     	sprintDirection = (enemyTarget-transform.position); //direction the bot will "sprint" in after it knows a player is nearby using the smooth follow v2 script

	               }
		
		//later I use a velocity to move the bot, the velocity is true if the player is within the bot's sight and after it knows where the player is
	    Vector3 velocity = rigidbody.velocity;

	    //if the magnitude of the direction the player is in is less than the stop distance, stop
		//otherwise move at the speed determined
		if (sprintDirection.magnitude < StopDist) velocity = Vector3.zero;
	    else velocity = sprintDirection.normalized * speed; //"sprint mode" using sprintDirection normalized speed for smoothness
	    // Overwrites all three axes every frame, so gravity and knockback on the rigidbody are
	    // replaced, vertical included.
	    rigidbody.velocity = velocity;
		
	}
	
	//--------------
	//Collision enter
	//--------------
	 
	IEnumerator OnCollisionEnter (Collision hit){
	
		// Only objects tagged "PlayerLaser" split the bot.
		if (hit.gameObject.tag == "PlayerLaser") { //bot has this object with this tag
			
		//--------------
		//spawn
		//--------------
		//Do hit test this will spawn 2 bots instead of 1 at target and on impact of player laser
		pos_L = GameObject.Find("mutha_Go_L").transform.position;
		// GameObject.Find returns the first active match in the scene, not necessarily a child of
		// this bot. Both spawn points must exist or this throws.
		rot_L = GameObject.Find("mutha_Go_L").transform.rotation;
		
		pos_R = GameObject.Find("mutha_Go_R").transform.position;
		rot_R = GameObject.Find("mutha_Go_R").transform.rotation;
		
		//position at target and object target
		Instantiate(baby, pos_L, rot_L);
        // Two bots replace one, so each hit adds one bot to the field.
        Instantiate(baby, pos_R, rot_R);
		
		// A hit clears the pickup flag, so the cannon stops firing until gotLaser is set again.
		LaserPickup.gotLaser = false; //laser = false
		// Destroy takes effect after this frame, so the explosion and the count below still run.
		Destroy(gameObject); //destroy bot 1 after contact
		
		//this creates an explosion at the position of this object and at the rotation of the target _ do dot parent explosion to the target as the target target is a fixed object with no children
		//so we need to spawn an explosion clone on the spot
		theClonedExplosion = Instantiate (explosion, GameObject.Find("ExplosionSpawner").transform.position, GameObject.Find("ExplosionSpawner").transform.rotation) as Transform;
		

		// Counts down once per hit bot, not per spawned baby.
		ExplodeOnImpact.EnemiesRemaining--; //count dow level kills
			
		yield return new WaitForSeconds(1);
		
		//bot death test
		dead = true;
		
			}
		
		

		yield return 0;
	
		}

}
