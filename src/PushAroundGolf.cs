/*
 * Pushes the non-kinematic rigidbodies that the CharacterController runs into along its flat move
 * direction, with power kept at half of MoveAround.speed.
 */
using UnityEngine;
 [System.Serializable]
public class PushAroundGolf : MonoBehaviour {
	
	public float pushPower;
	
	 
	void Update () {
		// A speed of 40 gives a power of 20.
		pushPower = (MoveAround.speed / 2);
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
