using UnityEngine;
using System.Collections;

[System.Serializable()]
///<summary>
///place on empty game object and drag howHowiztzer or huggeSciFiHowiz whatever into explosion slot
///</summary>
public class HowitzerFire : MonoBehaviour {
	
	//--------------
	//variables
	//--------------
	
	Transform theClonedExplosion;
	public Transform explosion; //explosion or fireball that is spawned on impact
	public float zOffset = 8; //I use this to offset the target by 8 on the z axis for the explosion
	public float xOffset = 8; //I use this to offset the target by 8 on the x axis for the explosion

	Vector3 lstKnownPOS; //the last known position of the target
	Vector3 target;
	
	Transform train;
	Transform gun;

	public float delay = 1;
	bool CanShoot = true; //changes when the cannon has shot
	
	bool entered = false; //enemy has entered the cannon range
	bool exited = false; //enemy has exited the cannon range

	//--------------
	//Awake
	//--------------
	
		void Awake() {
		
		// Both objects are looked up by name once here, so the scene must contain "Engine" and
		// "Howitzer1" when this wakes.
		train = GameObject.Find("Engine").transform;
		gun = GameObject.Find("Howitzer1").transform;
		
		CanShoot = true;
		entered = false;
		exited = false;
		
	}
	
	//--------------
	//LateUpdate
	//--------------
	
	void LateUpdate() {	
			
	}
	
	//--------------
	//Update
	//--------------

	void Update () {
		
	
	}

//-----------------------
//triggers
//-----------------------	
	
	IEnumerator OnTriggerEnter(Collider other){
	
	// The entered latch keeps a second entry within 10 seconds from starting another volley.
	if (entered == false && other.gameObject.tag == "Player") {
	CanShoot = true;
	entered = true;
	StartCoroutine(Shoot());
	yield return new WaitForSeconds(10);
	entered = false;
			
		}
yield return new WaitForSeconds(0.0f);
	}
	
	IEnumerator Shoot () {
yield return new WaitForSeconds(1);
		// Each call fires at most once. With delay 1, the sound plays at 2 s and the fireball
		// lands at 5 s after entry.
		if(CanShoot == true && GlobalVar.howitzerCount > 0){ //if gun has reloaded and the count of how many howitzers are left in the scene is still more than 0 then	
			
		CanShoot = false;
		//power up gun and shoot
		yield return new WaitForSeconds(delay);
		// Plays the sound on the gun object, not on this one.
		gun.audio.Play();
		// The position is read after this wait, so the fireball lands where the vehicle is then,
		// shifted by xOffset and zOffset.
		yield return new WaitForSeconds(3);
			
		//find players last known position
		lstKnownPOS = (new Vector3(train.position.x + xOffset, train.position.y, train.position.z + zOffset));
		//spawn fireball at players last known position
		theClonedExplosion = Instantiate (explosion, lstKnownPOS, train.rotation) as Transform;
	
		CanShoot = false;
		
		//delay firing after target
		yield return new WaitForSeconds(1);
	}
		else CanShoot = false;
		
			yield return 0;
	}
	
	//plays so you cant get shot after you have left the cannons range	
	IEnumerator Wait (){
		
	yield return new WaitForSeconds(4);
		
			yield return 0;
	}
	
	//wait and reload time
	IEnumerator SetCanShoot () {
	
		yield return new WaitForSeconds(30);
		CanShoot = true;
		
		yield return 0;
	}
	
}
