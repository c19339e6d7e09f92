using UnityEngine;
 [System.Serializable]
public class PortalParticles : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// One degree about Y per frame, so spin speed follows frame rate.
		transform.Rotate(0, 1, 0);
	}
}
