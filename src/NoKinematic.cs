/*
 * On any collision, hands every direct child's rigidbody to physics by clearing isKinematic.
 */
using UnityEngine;

[System.Serializable]
public class NoKinematic : MonoBehaviour {

	public NoKinematic() {}
	
	public void OnCollisionEnter() {
		foreach ( Transform piece in transform ) {
			piece.rigidbody.isKinematic = false;
		}
	}
}
