using UnityEngine;

[System.Serializable()]
public class LaserPickup : MonoBehaviour {
	
	/// <summary>
	/// Static, so the laser script reads it without a reference. Start clears it whenever a pickup
	/// loads.
	/// </summary>
	public static bool gotLaser = false; //bool activates laser script if picked up
	
	//--------------
	//Start
	//--------------

	void Start () {
		
		gotLaser = false;
		
	}
	
	//--------------
	//Update
	//--------------

	void Update () {
	
		// Turns 1 degree per frame, so spin speed follows the frame rate.
		transform.Rotate(0,1,0); //place rotating object
		
	}
	
	//--------------
	//trigger
	//--------------
	
	void OnTriggerEnter (Collider other) {
	
		
		// Only the Player tag collects it. Anything else passes through.
		if (other.collider.tag == "Player" ) {
			gotLaser = true; //make laser true for laser canon script
		Destroy (gameObject); //destroy self
	}
	}
}
