/*
 * Has an empty Update, so the component does nothing each frame.
 */
using UnityEngine;

public class CheckRegistration : MonoBehaviour {
		
	void Update () {
		
	}
}
