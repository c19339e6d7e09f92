/*
 * Once the shared blow flag turns true, waits time multiplied by the parent's numeric tag, then
 * replaces a Pop object with an explosion or lets a Pole fall under physics.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WindmillBomb : MonoBehaviour
{
	public float time = 10f;
	public Transform explosion;
	private Transform theClonedExplosion;
	private bool didIt;
	public static string strTag;
	
	/// <summary>
	/// Static, so one assignment triggers every instance; Awake resets it.
	/// </summary>
	public static bool blow = false;
	public static int intTag = 0;
	
	public void Awake() {
		blow = false;
	}
	
	public void Update() {
		
		strTag = transform.parent.gameObject.tag;
		// The parent's tag must parse as a number.
		intTag = System.Decimal.ToInt32(System.Decimal.Parse(strTag));
		
		// blow stays true, so didIt starts pop only once.
		if (blow == true && !didIt) {
		
			didIt = true;
			StartCoroutine(pop());
		
		}	
		
	}
	
	public IEnumerator pop() {
	
		if (gameObject.tag == "Pop") {
			yield return new WaitForSeconds(time*intTag);
			
			Destroy(gameObject);
			theClonedExplosion = (Transform) Instantiate(explosion, transform.position, transform.rotation);
		}
		else if (gameObject.tag == "Pole") {
			
			yield return new WaitForSeconds(time*intTag);
			
			rigidbody.isKinematic = false;
		
		}
	}
}
