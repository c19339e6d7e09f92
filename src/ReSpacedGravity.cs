using UnityEngine;
 [System.Serializable]
public class ReSpacedGravity : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		Physics.gravity = new Vector3(0f,-1.0f * 3f,0f);

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
