/*
 * Cues the attached audio source on Awake by playing it and then at once pausing it.
 */
using UnityEngine;

[System.Serializable]
public class MusicPause : MonoBehaviour {

	public void Awake() {
		audio.Play();
		audio.Pause();
	}
	
}
