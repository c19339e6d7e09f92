using UnityEngine;
 [System.Serializable]
public class RadarSpin : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		transform.Rotate (0, 0, 1);
	}
}
