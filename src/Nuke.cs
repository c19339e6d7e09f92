/*
 * Drives a launched projectile from two static flags: while launch is true it is pushed along its
 * forward axis with a force that ramps up each frame, and a true jam fires the blast particles and
 * sound once and switches to Camera2 after two seconds, while a timer clears the effects and
 * destroys the object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Nuke : MonoBehaviour {
	
	/// <summary>
	/// The force scale starts at 0.1 and gains 1 per launched frame (0.1, 1.1, up to 99.1), then
	/// one more step to about 100.1, where the check stops it.
	/// </summary>
	private float velocity = 0.1f;
	public static Transform smoke;
	public static Transform smoke2;
	public static Transform smoke3;
	public static Transform blastFire;
	
	public static bool launch = false;
	
	public static bool jam = false;
	
	public Transform cam;
	
	public void Awake() {
		// Only launch is reset on Awake; jam keeps whatever value it already had.
		launch = false;
		cam = GameObject.Find("Camera2").transform;
	}

	public void Start() {
		smoke = GameObject.Find("Blast").transform;
		smoke2 = GameObject.Find("Blast2").transform;
		smoke3 = GameObject.Find("SmokeTrail").transform;
		// The effect objects are found by name in Start, so each of these names must exist in the
		// scene.
		blastFire = GameObject.Find("BlastFire").transform;
	}
	
	public void Update () 
	{
		if (launch==true) {
			if (jam==true) {
				blastFire.particleEmitter.emit = true;
				Sound();
				smoke.particleEmitter.emit = true;
				smoke2.particleEmitter.emit = true;
				smoke3.particleEmitter.emit = true;
				StartCoroutine(CamDelay());
			}
			// The projectile is released to physics on every launched frame, not only the first.
			transform.rigidbody.isKinematic = false;
			transform.rigidbody.AddForce(transform.forward * velocity);
			if (velocity<100)
				velocity += 1;
			// A new Sleep coroutine starts on every launched frame; the first one destroys the
			// object about 19 seconds after launch, which stops the rest.
			StartCoroutine(Sleep());
		}
	}
	
	public IEnumerator Sleep () {
		yield return new WaitForSeconds(3);
		smoke.particleEmitter.emit = false;
		smoke2.particleEmitter.emit = false;
		blastFire.particleEmitter.emit = false;
		yield return new WaitForSeconds(16);
		cam.camera.enabled = false;
		Destroy(gameObject);
	}
	
	public void Sound() {
		transform.audio.Play();
		// Clearing jam here means the blast branch in Update runs only once per time jam is set.
		jam = false;
	}
	
	public IEnumerator CamDelay() {
		yield return new WaitForSeconds(2);
		// This enables Camera2 two seconds after the blast, and Sleep disables it again just
		// before the object is destroyed.
		cam.camera.enabled = true;
	}
}
