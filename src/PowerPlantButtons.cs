/*
 * Acts as a yellow button that the player presses toward a shared goal. The first player touch
 * plays a sound, adds one to GlobalVar.ButtonCount and, after 0.1 s, swaps this object for a
 * pressed prefab. Once Update sees the count reach 3, a trigger entry also replaces the object
 * named RedButtonDown with a raised red button at a fixed spot.
 */
using UnityEngine;
using System.Collections;
 [System.Serializable]
public class PowerPlantButtons : MonoBehaviour {

	public Transform YellowButtonDown;
	public Transform RedButtonDown;
	public Transform RedButtonUp;
	
	private Transform replaceButton;
	
	private bool ready = false;
	private bool DidIt = false;
	
	// Use this for initialization
	void Awake () {

		ready = false;
		GlobalVar.ButtonCount = 0;
		DidIt = false;
	}
	

	// Update is called once per frame
	void Update () {

	 	if(GlobalVar.ButtonCount == 3){
		
			ready = true;
		}

	}

	IEnumerator OnTriggerEnter(Collider other){
		
		
		if(other.gameObject.tag == "Player"){
			
			if(DidIt == false){
						
				DidIt = true; 
			
			    audio.Play ();
				
				GlobalVar.ButtonCount ++;
				
				yield return new WaitForSeconds(.1f);
				
				replaceButton = Instantiate(YellowButtonDown, transform.position, transform.rotation) as Transform;
				
				Destroy (gameObject);
				
				DidIt = false; 
			}
		}
			
		if(ready == true){
		
			GameObject redDown = GameObject.Find ("RedButtonDown");
			
			Destroy (redDown);
			
			Vector3 location = new Vector3(737.4186f, 0.3038942f, 973.2326f);					
		
			Instantiate(RedButtonUp, location, Quaternion.identity);

		}
		//while player is colliding, wait
		yield return null;
	}

}
