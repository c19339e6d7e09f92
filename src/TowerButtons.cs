/*
 * Counts player presses through the shared GlobalVar.ButtonCount: a press plays a sound,
 * increments the count and, a tenth of a second later, replaces this button with its pressed-down
 * model. With three presses counted, a trigger entry swaps the scene's RedButtonDown for a raised
 * red button.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TowerButtons : MonoBehaviour
{
	public Transform YellowButtonDown;
	public Transform RedButtonDown;
	public Transform RedButtonUp;
	
	Transform replaceButton;
		bool ready = false;
	bool DidIt = false;
	
	public void Awake()
	{
		ready = false;
		// Every instance clears the shared count on wake.
		GlobalVar.ButtonCount = 0;
		DidIt = false;
	}
	
	public void Update()
	{
		if(GlobalVar.ButtonCount == 3)
			ready = true;
	}
	
	
	public IEnumerator OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player" && !DidIt)
		{
			DidIt = true;
			audio.Play();
			GlobalVar.ButtonCount++;
			yield return new WaitForSeconds(.1f);
			replaceButton =(Transform) Instantiate(YellowButtonDown, transform.position, transform.rotation);
			Destroy(gameObject);
			DidIt = false;
		}
		if(ready)
		{
			GameObject redDown;
			redDown = GameObject.Find("RedButtonDown");
			Destroy(redDown);
			
			Vector3 pos;
			pos.x = 247.2162f;
			pos.y = 102.7343f;
			pos.z = 196.2175f;
			Instantiate(RedButtonUp, pos,
				Quaternion.identity);
			
		}
			yield return null;
	}
	
	public void Main()
	{
	}
}
