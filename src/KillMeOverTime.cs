using UnityEngine;

[System.Serializable()]
///<summary>
///Destroys self after x amount of time in the scene
///</summary>
public class KillMeOverTime : MonoBehaviour {
	
	public float LifeTime = 1f;//destroys the fireball after this amount of time in the scene
	
	//--------------
	//Awake
	//--------------
	 
	void Awake () {
			
		// The timer starts at spawn, so each clone lives LifeTime seconds, 1 by default.
		Destroy(gameObject, LifeTime);
	}
}
