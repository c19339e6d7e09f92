/*
 * Each button counts player presses in the shared GlobalVar.cavernButtonCount. A pressed button
 * turns into its yellow down version. Once three presses are counted, the red down button is
 * swapped for a red up one.
 */
using UnityEngine;
using System.Collections;

public class CavernButtons : MonoBehaviour {
	public Transform YellowButtonDown;
	public Transform RedButtonDown;
	public Transform RedButtonUp;
	private Transform replaceButton;
    private bool ready = false;
	private bool DidIt = false;
	
	void Awake()
	{
	 ready = false;
     // Every button's Awake resets the shared counter, so it starts at zero on each scene load.
     GlobalVar.cavernButtonCount = 0;
     DidIt = false;
	}

    void Update()
    {
     // Only an exact count of 3 sets ready. Once set, it stays true.
     if(GlobalVar.cavernButtonCount == 3)
     ready = true;
   }

    IEnumerator OnTriggerEnter(Collider other)
    {
     if (other.gameObject.tag == "Player" && DidIt == false)
     {
	  DidIt = true;
	  audio.Play();
	  GlobalVar.cavernButtonCount = GlobalVar.cavernButtonCount+1;
	  // Destroy takes effect only at the end of the frame, so this coroutine still reaches the
	  // ready check below after the swap.
	  yield return new WaitForSeconds(0.1f);
	  replaceButton = Instantiate(YellowButtonDown, transform.position, transform.rotation) as Transform;
	  Destroy(gameObject);
	  DidIt=false;
     }
		
	 // This check runs on every trigger entry, whether or not the collider is the player.
	 if(ready)
	 {
	  var redDown = GameObject.Find("RedButtonDown");
	  Destroy(redDown);
	  var location = new Vector3(252.1154f*-1, 92.43398f*-1, 394.8531f*-1);
	  Instantiate(RedButtonUp, location, Quaternion.identity);
	 }
    }
}
