/*
 * Turns the object about its local z axis by speed degrees each frame.
 */
using UnityEngine;

[System.Serializable]
public class WindmillSpin : MonoBehaviour
{
	public float speed = 3;
	
	public void Update ()
	{
		transform.Rotate (0,0,speed);
	}
}
