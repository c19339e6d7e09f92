using UnityEngine;
using System.Collections;
 [System.Serializable]
public class PowerPlantDetonate : MonoBehaviour {
	
	public Transform RedButtonDown;
	
	private Transform replaceButton;
	
	// Use this for initialization
	void Awake () {

	}
	

	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Fires for any collider entering, whatever its tag.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider other){


		WindmillBomb.blow = true;
		
		print (WindmillBomb.blow);
		
		ExplodeOnImpact.EnemiesRemaining--;
	
		
		audio.Play ();
		

		
		// The 0.6 s lets the sound start before the pressed model replaces this button.
		yield return new WaitForSeconds(.6f);
		


		replaceButton = Instantiate(RedButtonDown, transform.position, transform.rotation) as Transform;


		
		Destroy (gameObject);
		
	
		yield return null;
	
		
	}
	
}
