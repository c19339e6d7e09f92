/*
 * Fires one rocket on C once the pickup flag is set: it spawns the prefab at the
 * LauncherSpawnPoint child, pushes it forward, clears the flag, raises turn, and destroys this
 * launcher five seconds later.
 */
using UnityEngine;
using System.Collections;
 [System.Serializable]
public class RocketLauncher : MonoBehaviour {
		
		private bool shot;
		public Transform bulletPrefab;
		public float velocity;
		public float speed;
		 public RocketLauncher() {
			shot = false;
			velocity = 3000.0f;
			speed = 50;
		}
		
		 public static bool turn = false;	
	
		// Use this for initialization
		void Awake () {
			shot = false;
		}
		


		// Update is called once per frame
		void Update () {
			// A coroutine starts every frame; after the first shot, shot stays true, so later
			// coroutines end at once.
			StartCoroutine(fire());
			}

		IEnumerator fire(){

			if(!shot){
						if(Input.GetKeyDown(KeyCode.C) && RocketPickup.gotIt ){
								
									shot = true;
									Transform rocket = Instantiate(bulletPrefab, transform.Find("LauncherSpawnPoint").transform.position, Quaternion.identity) as Transform;
									rocket.gameObject.tag = "Rocket";
									rocket.rigidbody.AddForce(transform.forward * velocity);
			
									turn = true;
									RocketPickup.gotIt = false;
									yield return new WaitForSeconds(5);
									Destroy(gameObject);
					}
			}
			yield return null;

		}
	
}
