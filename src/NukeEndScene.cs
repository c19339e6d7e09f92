/*
 * Runs the level's ending and on-screen timer. Update formats the time since Awake into Timer,
 * which OnGUI draws until display is set. Once ExplodeOnImpact.IsDone is set, the player entering
 * the trigger starts a timed cut-scene through Camera3 and Camera4. The cut-scene ends by setting
 * display, which freezes time and shows a Quit button that loads the next level.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class NukeEndScene : MonoBehaviour
{
	private System.Object startTime;
	private string EndTime;
	public static string Timer;
	public static bool display = false;
	
	private int ThisLevel = Application.loadedLevel;
	private int NextLevel = Application.loadedLevel + 1;
	
	private GameObject tank;
	public static Transform cam;
	public static Transform camMain;
	private Transform cam4Cube;
	private Transform cam4;
	
	public Material mat;
	private GameObject music;
	
	public void Awake ()
	{
		Physics.gravity = new Vector3 (0, 9.81f  * -1, 0);
		startTime = Time.time;
		// display is static, so a reloaded scene starts without the end box.
		display = false;
		ThisLevel = Application.loadedLevel;
		NextLevel = ThisLevel + 1;
		
		tank = GameObject.Find ("Hover_Tank");
		cam = GameObject.Find ("Camera3").transform;    	
		camMain = GameObject.Find ("Main Camera").transform;
		
		cam4 = GameObject.Find ("Camera4").transform;
		cam4Cube = GameObject.Find ("Camera4Cube").transform; 
		
		music = GameObject.Find ("Music Score");
	}

	
	public void Update ()
	{
		// startTime is boxed, so the arithmetic goes through late-bound operators; 75.25 s gives
		// minutes 1, seconds taken from 15.25 and hundredths 25.
		var elapsedTime = RuntimeServices.InvokeBinaryOperator ("op_Subtraction", Time.time, startTime);
		var minutes = (int)Mathf.Floor (RuntimeServices.UnboxSingle (RuntimeServices.InvokeBinaryOperator ("op_Division", elapsedTime, 60)));
		var seconds = RuntimeServices.UnboxInt32 (RuntimeServices.InvokeBinaryOperator ("op_Modulus", elapsedTime, 60));
		var fraction = RuntimeServices.UnboxInt32 (RuntimeServices.InvokeBinaryOperator ("op_Modulus", RuntimeServices.InvokeBinaryOperator ("op_Multiply", elapsedTime, 100), 100));
		Timer = String.Format ("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
	}

	
	public IEnumerator OnTriggerEnter (Collider other)
	{
		if (ExplodeOnImpact.IsDone == true && other.gameObject.tag == "Player") {
			// Saves the player's speed, switches to Camera3, launches NukeStray and freezes player
			// movement.
			PlayerPrefs.SetFloat ("Speed", MoveAround.speed);
			cam.camera.enabled = true;
			NukeStray.go = true;
			MoveAround.freeze = true;		
			
			// The waits stage the ending: 4.3 s later Camera4 and its cube appear, 0.4 s after
			// that the cube's material changes and the music stops, and 5 s later the end box
			// shows.
			yield return new WaitForSeconds (4.3f);
			cam4Cube.renderer.enabled = true;
			cam4.camera.enabled = true;
			
			yield return new WaitForSeconds (0.4f);			
			cam4Cube.renderer.material = mat;
			Destroy (music);			
			
			yield return new WaitForSeconds (5);			
			display = true;
			cam4.audio.Play ();
		}
		
		// A tank entering turns off shooting and is destroyed about ten seconds later.
		if (ExplodeOnImpact.IsDone == true && other.gameObject.tag == "Tank") {			
			FindClosestEnemy.CanShoot = false;
			yield return null;
			
			yield return new WaitForSeconds (10);			
			Destroy (tank);
		}
		yield return null;
	}

	
	public void OnGUI ()
	{
		if (display == false)
			GUI.Box (new Rect (0, 23, 150, 25), RuntimeServices.op_Addition ("Timer   ", Timer));
		
		if (display == true) {
			// A timeScale of 0 halts Time.time, so the timer stops; Quit restores 1 before
			// loading, because the setting carries into the next level.
			Time.timeScale = 0f;
			EndTime = Timer;			
			GUI.Box (new Rect (Screen.width / 2 - 200, Screen.height / 2 - 200, 400, 400), "\n\nReal Smart...Now Everybody Is Dead!\n\n(THE END)");
			if (GUI.Button (new Rect (Screen.width / 2 - 75, Screen.height / 2 - 100, 170, 25), "Quit")) {
				display = false;
				Time.timeScale = 1f;
				Application.LoadLevel (NextLevel);
			}
		}
	}

	
	public void Main ()
	{
	}
}
