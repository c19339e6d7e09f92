/*
 * When the player touches it, it sets the shared launch and detonation flags that the bomb and
 * nuke classes read. After 0.6 s it becomes its pressed version and counts one enemy as gone.
 */
using UnityEngine;
using System.Collections;

public class DetonateButton : MonoBehaviour {
    public Transform RedButtonDown;
    private Transform replaceButton;
	private bool DidIt = false;

	void Awake()
	{
	 DidIt = false;
	}

	void Update()
	{  
	}
	
	IEnumerator OnTriggerEnter(Collider other)
	{
        // DidIt stops repeat entries during the wait from raising the flags or lowering the enemy
        // count a second time.
        if (other.gameObject.tag == "Player" && DidIt == false)
		{
		 DidIt = true;
		 TimeBomb.blow = true;
		 WindmillBomb.blow = true;
		 AmmoTimeBomb.blow = true;
		 Nuke.launch = true;
		 Nuke.jam = true;
         audio.Play();
		 yield return new WaitForSeconds(.6f);	 
         replaceButton = Instantiate(RedButtonDown, transform.position, transform.rotation) as Transform;
         // Reduces the shared enemy count by exactly one per button.
         ExplodeOnImpact.EnemiesRemaining = ExplodeOnImpact.EnemiesRemaining - 1;
	     Destroy(gameObject);
		 yield return new WaitForSeconds(2f);	
        }
    }
}
