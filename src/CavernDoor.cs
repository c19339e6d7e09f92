/*
 * Entering with the player toggles scene fog. Any collider leaving makes the door block visible
 * and solid, because block is never cleared.
 */
using UnityEngine;

public class CavernDoor : MonoBehaviour
{
	private Transform engine;
	private GameObject doorBlock;
	private bool block = true;
	
	void Awake()
	{
		engine = GameObject.Find("Engine").transform;
		doorBlock = GameObject.Find("Cavern Door_Block");
	}

	void OnTriggerEnter (Collider other)
	{
        if (other.gameObject.tag == "Player")
        {
		 // Each pass through the door flips the fog, so going in turns it off and coming back
		 // turns it on again.
		 if(RenderSettings.fog == true)
		 {
		  RenderSettings.fog = false;
		  if(!engine.audio.isPlaying)
          {}
		 }
		 else
         {
         RenderSettings.fog = true;
         }
        }
	}
	
	void OnTriggerExit()
	{
		if(block)
		{
		  doorBlock.renderer.enabled = true; 
		  doorBlock.collider.isTrigger = false;
        }
    }
}
