/*
 * Builds a 5 by 5 wall of physics cubes at start.
 */
using UnityEngine;

public class BrickWallCode : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		for (int x = 0; x < 5; x++) {
			for (int y = 0; y < 5; y++) {
				GameObject go = GameObject.CreatePrimitive(PrimitiveType.Cube);
				go.AddComponent(typeof(Rigidbody));
				// The inner index becomes the x coordinate and the outer one the height, so x=2,
				// y=4 gives (4, 2, 50). Unit spacing makes neighbours touch.
				go.transform.position = new Vector3(y, x, 50);
			}
		}
	}
}
