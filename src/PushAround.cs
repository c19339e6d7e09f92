/*
 * Lets a CharacterController shove the non-kinematic rigidbodies it runs into, setting their
 * velocity to its horizontal move direction times pushPower (100 by default).
 */
using UnityEngine;
 [System.Serializable]
public class PushAround : MonoBehaviour {
	public float pushPower;
	
	 public PushAround() {
		pushPower = 100;
	}
	
	 public void OnControllerColliderHit (ControllerColliderHit hit) {
		Rigidbody body = hit.collider.attachedRigidbody as Rigidbody;
	
		if (body == null || body.isKinematic)
			return;
	
		if (hit.moveDirection.y < -0.3f)
			return;
	
		Vector3 pushDir = new Vector3(hit.moveDirection.x, 0, hit.moveDirection.z);
		body.velocity = pushDir * pushPower;
	}
}
