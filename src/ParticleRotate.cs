/*
 * Turns the object one degree about each local axis per frame.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class ParticleRotate : MonoBehaviour
{
	public void Update ()
	{
		transform.Rotate (1, 1, 1);
	}

	
	public void Main ()
	{
	}
}
