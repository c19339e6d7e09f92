/*
 * When the player first enters this trigger, it plays its sound and waits 0.4 seconds. It then
 * swaps in a pressed red button, removes itself, plays the sound of the object named Gate_3 and
 * moves that gate to a fixed position.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Gate3Open : MonoBehaviour
{

    public Transform RedButtonDown;
    Transform replaceButton;
    bool DidIt;
    Transform theGate;

    public Gate3Open()
    {
        DidIt = false;
    }

    public void Awake()
    {
        DidIt = false;
        theGate = GameObject.Find("Gate_3").transform;
    }

    public void Update()
    {
    }

    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player" && !DidIt)
        {
            // Set before the wait, so entries during the 0.4 seconds are ignored.
            DidIt = true;
            audio.Play();
            yield return new WaitForSeconds(.4f);
            replaceButton = (Transform)Instantiate(RedButtonDown, transform.position, transform.rotation);
            Destroy(gameObject);
            theGate.audio.Play();
            theGate.transform.position = new Vector3(1550.608f, 9.009781f, 1052.824f);
        }
    }
}
