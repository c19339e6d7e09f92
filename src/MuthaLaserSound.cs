/*
 * Restarts the attached audio on every frame in which LaserShow.muthaSound is true.
 */
using UnityEngine;


[System.Serializable]
public class MuthaLaserSound : MonoBehaviour {
	
	public MuthaLaserSound () {}
	
	public void Update() {
		play();		
	}			
	
	public void play() {
		if (LaserShow.muthaSound == true)
			audio.Play();
	}
}
