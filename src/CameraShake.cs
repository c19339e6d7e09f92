/*
 * Adds a Rigidbody to this object on each frame of an earthquake and removes it 0.17 s later.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour {

    Rigidbody arb;

    void FixedUpdate () {

       }

    // Update is called once per frame
    void Update () {
		
		Shake();
      }

    public void Shake()  
	{
		if(EarthQuake.quake)
		{
		arb = gameObject.AddComponent("Rigidbody") as Rigidbody;
		Destroy(arb,.17f);
		}
	}
  }
