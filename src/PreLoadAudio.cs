/*
 * Pauses this object's audio one second after it wakes, through a coroutine started in Awake.
 */
using UnityEngine;
using System.Collections;
 [System.Serializable]
public class PreLoadAudio : MonoBehaviour {
	
	// Use this for initialization
	void Awake () {
	
		StartCoroutine( PreLoad());
	}
	
	
	IEnumerator PreLoad(){
	
		
		yield return new WaitForSeconds(1);
		
		audio.Pause ();
		

		

	}
	
}
