/*
 * Shows a running level timer. Once the player reaches this trigger after ExplodeOnImpact.IsDone
 * is set, it freezes the game, records progress in PlayerPrefs and offers restart or quit. A tank
 * reaching it is destroyed ten seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EndScene : MonoBehaviour
{
	private bool display = false;
	private float startTime;
   	private string EndTime;
   	public static string Timer;
   	private int ThisLevel = Application.loadedLevel;
	private int NextLevel = Application.loadedLevel + 1;
    private GameObject tank;
	
	public void Awake()
    {
		startTime = Time.time;
		ThisLevel = Application.loadedLevel;
	    NextLevel = ThisLevel + 1;
        this.tank = GameObject.Find("Hover_Tank");
	}

	public void Update()
    {
		float elapsedTime = Time.time - startTime;
		int minutes = (int)Mathf.Floor(elapsedTime / 60);
		int seconds = (int)(elapsedTime % 60);
		// Example: 125.37 s gives minutes 2, seconds 5 and fraction 37 hundredths, shown as
		// 02:05:37.
		int fraction = (int)((elapsedTime * 100) % 100);

		Timer = string.Format ("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
	}

    public IEnumerator OnTriggerEnter(Collider other)
    {
     if((other.gameObject.tag == "Player") && ExplodeOnImpact.IsDone == true)
     {
	   display = true;

       PlayerPrefs.SetFloat("Speed", MoveAround.speed);

       // Only raises the stored level, so replaying an earlier level never lowers it.
       if(PlayerPrefs.GetInt("Finished Level") < ThisLevel + 1)
       {
        PlayerPrefs.SetInt("Finished Level", ThisLevel + 1);
       }
     }
     if(ExplodeOnImpact.IsDone && (other.gameObject.tag == "Tank"))
     {
	  FindClosestEnemy.CanShoot = false;
	  yield return null;
	  yield return new WaitForSeconds(10);
	  Destroy(this.tank); 
     }
    }
	
	public void OnGUI()
    {
	    if(!display)GUI.Box (new Rect(0,23,150,25), "Timer   " + Timer);
		if(display)
        {
		 // Freezes game time while the results box shows; both buttons set it back to 1, as it
		 // carries across level loads.
		 Time.timeScale = 0;
		 EndTime = Timer;
		 // Gravity is a global setting, so it is put back to the usual downward 9.81 here.
		 Physics.gravity = new Vector3(0, 9.81f * -1, 0);
		 
		  GUI.Box (new Rect (Screen.width/2 - 200,Screen.height/2 - 200,400,400), 
		  "\n\nFinished This Level In:  " + EndTime);
		   
		  if (GUI.Button (new Rect (Screen.width/2-75,Screen.height/2 - 75,170,25), "Restart Level"))
          {
		   RenderSettings.fogColor = Color.black;
           RenderSettings.fogDensity = 1;
           RenderSettings.fog = true;
		   display = false;
		   Time.timeScale = 1;
		   Application.LoadLevel(ThisLevel);
          }
		  if (GUI.Button (new Rect (Screen.width/2-75,Screen.height/2 - 50,170,25), "Quit"))
          {
		   display = false;
		   Time.timeScale = 1;
		   // Quit always loads build index 2, whatever level this is.
		   Application.LoadLevel(2);
          }
         } 
	 }
     public IEnumerator SetFog(float x)
     {
      float fogAlpha = 0;
      // Density starts at 0 and rises by 0.1 every x seconds; the check comes before each write,
      // so every value set stays below 1.
      while(fogAlpha < 1)
      {
       RenderSettings.fogDensity = fogAlpha;
       yield return new WaitForSeconds(x);
       fogAlpha += .1f;
      }
  }
}
