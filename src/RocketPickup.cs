using UnityEngine;
 [System.Serializable]
public class RocketPickup : MonoBehaviour {
		
		public static GameObject ShowLauncher;
		public Transform initWayPoint;
		public static Transform wayPoint; // used to reenable this collider after the launcher is blown up
		
		public static bool gotIt = false;
			
		// Use this for initialization
		
		void Awake () {
			
			ShowLauncher = GameObject.Find("Launcher");
			// Copies the inspector waypoint into the static so other scripts can reach it.
			wayPoint = initWayPoint;

		}
	
		// Update is called once per frame
		void Update () {
			
			transform.Rotate (0, 1, 0);
		}
			
		void OnTriggerEnter(Collider other){
			
			
			if(other.collider.tag == "Player"){
				
				
				
				// Destroy takes effect at the end of the frame, so the lines below still run.
				Destroy (gameObject);
				
				// The waypoint collider turns solid once the rocket is picked up.
				wayPoint.collider.isTrigger =false;
				ShowLauncher.renderer.enabled = true;
				gotIt = true;
				
				SmoothTankFollow.CanShoot = true;
				
				
			}
		}
}
