using UnityEngine;
using System.Collections;

public class CavernCollapse : MonoBehaviour {
    public Transform rocksPrefab;
	public float delayTime = 1;
    private Transform rocks;
    private bool falling;

	// Update is called once per frame
	void Update () {
        
    }

	IEnumerator FallDown() 
	{
		if (EarthQuake.quake == true && !falling)
		{	
		 falling = true;
		 yield return new WaitForSeconds(delayTime);
		 Destroy(gameObject);
		 rocks = Instantiate(rocksPrefab, transform.position, transform.rotation) as Transform;
	    }
    }

	void FixedUpdate()
	{
		// FixedUpdate starts a new coroutine every physics step; falling lets only the first one
		// of a quake wait and spawn the rocks.
		StartCoroutine (FallDown());
	}	
}
