using UnityEngine;
using System.Collections;

[System.Serializable()]
///<summary>
///script to show and shoot howitzer laser on tank and howitzer
///if you pick up the laser script this script is then engaged
///</summary>
public class LaserCanonScript : MonoBehaviour {
	
	//--------------
	//variables
	//--------------
	
	public bool isShowingLaser = false; //test if laser is shooting
	
	/// <summary>
	/// Static, so every instance shares this flag, and Start resets it on each load.
	/// </summary>
	public static bool laserSound = false; //sound bool to make laser sound only play when laser is on
	
	GameObject collide; //gun collide zone
	
	//--------------
	//Start
	//--------------

	void Start () {
		
		laserSound = false; //laser sound off at start
	    renderer.enabled = false; //laser is off at start
		
	      // Found by name, so exactly one "LaserBeamCollider" should exist. It stays a trigger so
	      // it never blocks anything while the beam is off.
	      collide = GameObject.Find("LaserBeamCollider"); //laser collider
		  collide.collider.isTrigger = true; //laser has no collision until there is a beam
		
	}
	
	//--------------
	//LaserFire
	//--------------
	
	IEnumerator LaserFire(){
	
		// GetKeyDown is true only on the frame C goes down, so one press gives one 0.3 second
		// pulse, and only after pickup.
		if (Input.GetKeyDown(KeyCode.C) && LaserPickup.gotLaser == true) { //press c to make laser shoot every sequence in intervals
			
			//if laser is picked up
		renderer.enabled = true; //laser drawing on
		
		// Solid only during the pulse, so collisions are reported only while the beam shows.
		collide.collider.isTrigger = false; //beam scans for collision
		
		audio.Play(); //lasers sound
		
		yield return new WaitForSeconds(0.3f);  //laser active for this amount of time
		
		renderer.enabled = false; //laser furwing off
		
		collide.collider.isTrigger = true; //beam does not scan for collidion
	
	}
	
		
		yield return 0;
	
	}
	
	//--------------
	//Update
	//--------------

	void Update () {
	
		// A new coroutine starts every frame. Most end at once because the key is not down.
		StartCoroutine(LaserFire());
	}
	
	//--------------
	//collision
	//--------------
	 
	void OnCollisionEnter (Collision other) {
	
		
		
	}
}
