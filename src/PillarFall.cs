/*
 * Tilts the object one step each time fall is set, then clears it.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class PillarFall : MonoBehaviour
{
	private float smooth = 25f;
	private float tiltAngle = 55;
	public static bool fall = false;
	
	public void Update ()
	{
	}
	
	
	public void Rot ()
	{
		if (fall == true) {
			var tiltAroundX = Input.GetAxis ("Vertical") * tiltAngle;
			var target = Quaternion.Euler (tiltAroundX, 0, 0);		
			// Inside FixedUpdate deltaTime is the fixed step; at 0.02 s the factor is 0.5, moving
			// halfway toward Vertical input times 55 degrees.
			transform.rotation = Quaternion.Slerp (transform.rotation, target, Time.deltaTime * smooth);			
			fall = false;		
		}
	}

	
	public void FixedUpdate ()
	{
		Rot ();	
	}

	
	public void Main ()
	{
	}
}
