/*
 * Sets the playback speed of one named animation state once at start.
 */
using UnityEngine;

public class AnimationSpeed : MonoBehaviour {
    public string statename = "defaulto";
	/// <summary>
	/// 1 is normal speed, so the default 0.5 plays at half speed.
	/// </summary>
	public float speed = 0.5f;
   
	// Use this for initialization
	void Start () {
		animation[statename].speed = speed;
   }
}
