/*
 * Turns the object one degree per frame about its local z axis.
 */
using UnityEngine;
[System.Serializable]
public class sataliteDishRotate : MonoBehaviour
{
	public void Update ()
	{
		transform.Rotate (0,0,1);
	}
}
