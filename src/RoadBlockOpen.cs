/*
 * Opens a road block when the player enters this trigger, moving the objects named RBBar and
 * RBCube to fixed open poses.
 */
using UnityEngine;
 [System.Serializable]
public class RoadBlockOpen : MonoBehaviour {

	public Transform bar;
	public Transform cube;
	
	// Use this for initialization
	void Awake () {
	
		// These lookups replace whatever was assigned in the Inspector.
		bar = GameObject.Find("RBBar").transform;
		cube = GameObject.Find("RBCube").transform;
	}
	
	void OnTriggerEnter(Collider other){

		if(other.gameObject.tag == "Player"){
		
			bar.transform.position = new Vector3(163.7261f,29.64557f, 1644.763f);
			bar.transform.eulerAngles = new Vector3(292.7805f, 270.4604f, 5.291958f);
			
			cube.transform.position = new Vector3(169.2145f, 16.57679f, 1644.719f);
			cube.transform.eulerAngles = new Vector3(337.2195f, 90.46046f, 180f);
		}
	}
}
