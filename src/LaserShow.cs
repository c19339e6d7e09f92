using UnityEngine;
using System.Collections;

[System.Serializable()]
///<summary>
///show laser beams on enemy bots  this script shows laser on each object - 
///if you have lots of objects it will use a little bit of speed.
///This script can easly be changed to have the laser all ready to show and controled by one script if you have problems using it.
///<summary>
public class LaserShow : MonoBehaviour {
	
	//--------------
	//variables
	//--------------
	
	public bool isShowingLaser = false; //test if laser is shooting
	/// <summary>
	/// Must be assigned by hand. Nothing here looks it up.
	/// </summary>
	public Transform target; //player target
	public float InRange = 100;//laser shows on player at this distance
	
	/// <summary>
	/// Static, so all bots share one flag, and it holds whatever the last bot to check wrote.
	/// </summary>
	public static bool muthaSound = false; //sound bool
	
	//--------------
	//Start
	//--------------

	void Start () {
		
		muthaSound = false; //sound off at start
	    renderer.enabled = false; //laser off at start
		
	}
	
	//--------------
	//LaserFire
	//--------------
	
	IEnumerator LaserFire(){
		
		// Squared distances avoid a square root. InRange 100 compares against 10000.
		float sqrMag = (target.position - transform.position).sqrMagnitude; //check distance between target and self
		if (sqrMag < InRange * InRange) {
			
		renderer.enabled = true; //test if player is there then laser on
		muthaSound = true; //laser sound only when active
		
		yield return new WaitForSeconds(0.5f);
		
	} else {
		//if player is not there then test  
		renderer.enabled = false;
		muthaSound = false; 
		yield return new WaitForSeconds(0.5f);
			
		}
		yield return 0;
	}
	
	//--------------
	//Update
	//--------------

	void Update () {
	
		// The 0.5 second waits do not throttle this. A fresh check starts every frame, and older
		// coroutines just stay open.
		StartCoroutine(LaserFire()); //laser process activated every frame
		
	}
}
