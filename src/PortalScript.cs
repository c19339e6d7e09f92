using UnityEngine;
using System.Collections;
 [System.Serializable]
public class PortalScript : MonoBehaviour {
	
	/// <summary>
	/// Shared with PortalScript2, which clears it so a player arriving here is not sent straight
	/// back.
	/// </summary>
	public static bool isUp;

	private Transform engine;
	private Transform car;
	private Transform cam;

		
		// Use this for initialization
		void Start () {

			engine = GameObject.Find("Engine").transform;

			car = GameObject.Find("Fuel Car").transform;

			cam = GameObject.Find("Main Camera").transform;

			isUp = true;

		}
		
		/// <summary>
		/// As a coroutine, the sound can start before the player is moved.
		/// </summary>
		IEnumerator OnTriggerEnter(Collider other){

					if(other.collider.tag == "Player"){

							if(isUp){

								//turns the lower portal false to avoid circular recursion
								PortalScript2.isDown = false;

								//play sound
								cam.audio.Play ();

								//wait for sound effect
				             	yield return new WaitForSeconds(.2f);

							//SET POSITION
								//engine
								engine.position = new Vector3(28.78002f, 2.580005f, 29.65476f);
								// Rotate adds to the current heading rather than setting it, so
								// the result depends on the heading on arrival.
								engine.Rotate(0f, 83.39128f, 0f);

								//vette
								car.position = new Vector3(26.98521f, 2.880006f, 31.03285f);
								car.Rotate (5.19444f, 86.29673f, 2.143236f); //good until stunts part

								//cam
								cam.position = new Vector3 (10.31748f,12.58f, 29.99518f);
								cam.Rotate(26.56505f, 86.43757f, 9.545479f);
								}

								//while player is colliding, wait
								yield return null;

				
					}
		}

	void OnTriggerExit(Collider other){

						if(other.collider.tag == "Player"){

									// The portal is re-armed only once the player leaves its
									// trigger.
									isUp = true;
							}


				}
}
