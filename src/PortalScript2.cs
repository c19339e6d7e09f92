using UnityEngine;
using System.Collections;
 [System.Serializable]
public class PortalScript2 : MonoBehaviour {
	
	/// <summary>
	/// PortalScript clears this before moving the player, so arriving here does not bounce them
	/// back.
	/// </summary>
	public static bool isDown;
	
	private Transform engine;
	private Transform car;
	private Transform cam;

	// Use this for initialization
	void Start () {
		engine = GameObject.Find("Engine").transform;
		car = GameObject.Find("Fuel Car").transform;
		cam = GameObject.Find("Main Camera").transform;
		
		isDown = true;
		
	}
	
	IEnumerator OnTriggerEnter(Collider other){
		
			if(other.collider.tag == "Player"){
			
					if(isDown){

							//turns the upper portal false to avoid circular recursion
							PortalScript.isUp = false;
							//plays sound
							cam.audio.Play ();

							// This delay is 0.02 s, shorter than the upper portal's 0.2 s.
							yield return new WaitForSeconds(.02f);

							//SET POSITION
							//engine
							engine.position = new Vector3(302.2142f, 95.59689f, 388.6242f);
							// Relative rotation: the final heading depends on the heading on
							// arrival.
							engine.Rotate(0, 231.0559f,0);

							//vette
							car.position = new Vector3(305.3724f, 95.89828f, 390.5737f );
							car.Rotate (5.194361f, 235.6836f, 0 );

							//cam
							cam.position = new Vector3(319.1656f, 105.5983f,399.9885f);
							cam.Rotate(26.56505f, 235.6837f, 9.545479f);
					

					}
					//while player is colliding, wait
					yield return null;
		
			}
	}

	void OnTriggerExit(Collider other){
		
					if(other.collider.tag == "Player"){
			
					// Re-armed only when the player leaves the trigger.
					isDown = true;
			}

		
	}

}
