/*
 * Spins the object three degrees about its local X axis each frame.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class NukeLights : MonoBehaviour
{
	public void Update ()
	{
		transform.Rotate (3, 0, 0);
	}

	
	public void Main ()
	{
	}
}
