/*
 * Drives a hidden object once the static go flag is set. From then on its meshes show, and each
 * frame it faces the Engine object and gets a velocity of 120 toward it. Hitting the player plays
 * the EscapePortal sound, removes this object and spawns the explosion at that portal.
 */
using System;
using Boo.Lang.Runtime;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class NukeStray : MonoBehaviour
{
	private float speed = 120;
	private Transform wayPoint;
	private float damping = 3;
	public static Transform sound;
	public static bool go = false;
	
	public Transform explosion;
	private Transform theClonedExplosion;
	
	public void Start ()
	{
		wayPoint = GameObject.Find ("Engine").transform;
		go = false;
		sound = GameObject.Find ("EscapePortal").transform;
	}

	
	public void Update ()
	{
		if (go) {                 
			transform.Find ("Mesh").renderer.enabled = true;                   
			transform.Find ("Mesh_005").renderer.enabled = true;				
			
			Vector3 myVector = wayPoint.position;					
			transform.LookAt (wayPoint);	
			Vector3 direction = myVector - transform.position;					
			Vector3 delta = rigidbody.velocity;				
			// Replaces the current velocity rather than adding to it, so speed stays fixed
			// whatever the distance.
			delta = direction.normalized * speed;				
			rigidbody.velocity = delta;
		}
	}

	
	public void OnCollisionEnter (Collision other)
	{
		if (RuntimeServices.EqualityOperator (RuntimeServices.GetProperty (other.gameObject, "tag"), "Player")) {
			sound.audio.Play ();
			Destroy (gameObject);
			theClonedExplosion = (Transform)Instantiate (explosion, sound.position, sound.rotation);		
		}
	}

	
	public void Main ()
	{
	}
}
