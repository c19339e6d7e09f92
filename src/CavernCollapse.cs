using UnityEngine;
using System.Collections;

public class CavernCollapse : MonoBehaviour {
    public Transform rocksPrefab;
	public float delayTime = 1;
    private Transform rocks;

	// Update is called once per frame
	void Update () {
        
    }

	IEnumerator FallDown() 
	{
		if (EarthQuake.quake == true)
		{	
		 yield return new WaitForSeconds(delayTime);
		 Destroy(gameObject);
		 rocks = Instantiate(rocksPrefab, transform.position, transform.rotation) as Transform;
	    }
    }

	void FixedUpdate()
	{
		// FixedUpdate starts a new coroutine every physics step, so during a quake many queued
		// falls can spawn rocks.
		StartCoroutine (FallDown());
	}	
}
