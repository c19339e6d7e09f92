/*
 * A Player-tagged collider entering this trigger gains 100 MoveAround.AmmoCount when the count is
 * under 250, and the barrel is destroyed.
 */
using UnityEngine;

[System.Serializable]
public class NapalmBarrel : MonoBehaviour {

	public NapalmBarrel() {}
	
	public void OnTriggerEnter(Collider other) {
		if (MoveAround.AmmoCount < 250 && other.collider.tag == "Player") {
			// Destroy takes effect at the end of the frame, so the ammo increment below still
			// runs; a count of 249 becomes 349.
			Destroy(transform.gameObject);
			MoveAround.AmmoCount += 100;
		}
	}
	
}
