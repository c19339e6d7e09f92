/*
 * When the player presses it, it plays its sound and, after half a second, becomes its down
 * version. It also removes both golden fences and their shield.
 */
using UnityEngine;
using System.Collections;

public class CavernRedButton : MonoBehaviour {
    public Transform RedButtonDown;
    private Vector3 RedButtonDownPosition;
	private Transform fence;
	private Transform fence2;
	private GameObject shield;
	private bool DidIt = false;
	
    void Awake()
	{
	 // The fences and the shield are found by name once here, before any trigger can destroy them.
	 fence = GameObject.Find("Fence_Golden1").transform;
	 fence2 = GameObject.Find("Fence_Golden2").transform;
	 shield = GameObject.Find("Fence_Golden_Shield");
    }

    IEnumerator OnTriggerEnter(Collider other)  
    {
     // DidIt ignores repeat triggers during the 0.5 s wait before the button is destroyed.
     if (other.gameObject.tag == "Player" && !DidIt)  
     {
      DidIt = true;
      audio.Play();
      yield return new WaitForSeconds(0.5f);
      // The spawn position is read after the wait, just before this button is destroyed. The down
      // version therefore appears where the button was.
      RedButtonDownPosition = transform.position;
      
	  Instantiate(RedButtonDown, RedButtonDownPosition, Quaternion.identity);
      Destroy(gameObject);
      Destroy(fence.gameObject);
	  Destroy(fence2.gameObject);
	  Destroy(shield);
	 }
  }
}
