using UnityEngine;
using System.Collections;
 [System.Serializable]
public class PowerPlantDetonate : MonoBehaviour {
	
	public Transform RedButtonDown;
	
	private Transform replaceButton;
	
	private bool DidIt = false;
	
	// Use this for initialization
	void Awake () {

	}
	

	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Fires for the first collider entering, whatever its tag.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider other){

		// DidIt ignores the other colliders that enter during the 0.6 s wait.
		if (DidIt) yield break;
		DidIt = true;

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
