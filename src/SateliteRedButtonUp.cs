/*
 * When the player enters the trigger, places a pressed-button object at the start position and
 * plays a sound; half a second later it sets TimeBomb.blow, lowers the enemy count by one and
 * removes itself.
 */
using UnityEngine;

[System.Serializable]
public class SateliteRedButtonUp : MonoBehaviour
{
	public Transform buttonDown;
	Vector3 POS;
	bool didIt;
	public SateliteRedButtonUp()
	{
	}

	public void Awake()
	{
		POS = transform.position;
	}

	public System.Collections.IEnumerator OnTriggerEnter(Collider other)
	{
		// didIt ignores repeat triggers during the 0.5 s wait before the button is destroyed.
		if (other.gameObject.tag == "Player" && !didIt)
		{
			didIt = true;
			Instantiate(buttonDown, POS, transform.rotation);
			GetComponent<AudioSource>().Play();
			yield return new WaitForSeconds(0.5f);
			TimeBomb.blow = true;
			ExplodeOnImpact.EnemiesRemaining = ExplodeOnImpact.EnemiesRemaining - 1;
			Destroy(gameObject);
		}
	yield break;
	}
}
