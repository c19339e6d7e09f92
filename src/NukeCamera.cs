/*
 * Keeps a camera, disabled at start, aimed at target after each frame's movement.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class NukeCamera : MonoBehaviour
{
	public Transform target;
	
	public void Awake ()
	{
		transform.camera.enabled = false;
	}

	
	public void LateUpdate ()
	{
		transform.LookAt (target);
	}

	
	public void Main ()
	{
	}
}
