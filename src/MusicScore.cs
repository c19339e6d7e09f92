/*
 * Keeps one music player alive across scene loads that picks a random clip whenever nothing is
 * playing, and toggles a volume slider with Escape; the volume is read from the PlayerPrefs key
 * Volume, defaulting to 0.3.
 */
using UnityEngine;

[System.Serializable]
public class MusicScore : MonoBehaviour {

	private float hSliderValue = 0.3f;
	public AudioClip[] clips;
	
	public static bool escape = false;
	
	public void Awake() {
		audio.Stop();
		// DontDestroyOnLoad keeps this component's object, and so the music, alive when scenes
		// change.
		DontDestroyOnLoad(this);
		escape = false;
		if (PlayerPrefs.HasKey("Volume"))
			hSliderValue = PlayerPrefs.GetFloat("Volume");
		else
			hSliderValue = 0.3f;

	}
	public void Update () {
		audio.volume = hSliderValue;
		// This check runs every frame, so a new random clip starts as soon as the current one
		// ends.
		if (!audio.isPlaying)
			playRandomMusic();
		
		if (Input.GetKeyDown(KeyCode.Escape)) {
			if (escape == false) {
				escape = true;
			} else {
				escape = false;
				// On the second Escape press the slider closes and the current volume is saved.
				PlayerPrefs.SetFloat("Volume", hSliderValue);
			}
		}	
	}
	
	public void playRandomMusic() {
		// The integer form of Random.Range excludes the maximum, so the index runs from 0 to
		// Length minus 1; clips must hold at least one entry.
		audio.clip = clips[Random.Range(0, clips.Length)];
		audio.Play ();
	}
	
	public void OnGUI () {
		if ( escape == true ) {
			hSliderValue = GUI.HorizontalSlider(new Rect(Screen.width/2-155, Screen.height/2+175, 100, 30), hSliderValue, 0.0f, 1.0f);
			GUI.Box(new Rect(Screen.width/2-200, Screen.height/2+150, 200, 50), "Music Volume");
			audio.volume = hSliderValue;
			// The volume is saved on every GUI pass while the slider is shown.
			PlayerPrefs.SetFloat("Volume", hSliderValue);
		}
	}
	
}
