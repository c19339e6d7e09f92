/*
 * Counts player presses of yellow buttons in the shared GlobalVar.ButtonCount1, and each press
 * swaps in a pressed model and removes the button. Once the count reaches 3, the object named
 * RedButtonDown1 is replaced by RedButtonUp at a fixed position.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Gate_1_Buttons : MonoBehaviour
{

    public Transform YellowButtonDown;
    public Transform RedButtonDown;
    public Transform RedButtonUp;
    Transform replaceButton;
    bool ready;
    bool DidIt;

    public Gate_1_Buttons()
    {
        ready = false;
        DidIt = false;
    }

    public void Awake()
    {
        ready = false;
        // Every instance resets the shared count when it loads.
        GlobalVar.ButtonCount1 = 0;
        DidIt = false;
    }

    public void Update()
    {
        if (GlobalVar.ButtonCount1 == 3)
            ready = true;
    }

    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player" && !DidIt)
        {
            DidIt = true;
            audio.Play();
            GlobalVar.ButtonCount1 += 1;
            yield return new WaitForSeconds(.1f);
            replaceButton = (Transform)Instantiate(YellowButtonDown, transform.position, transform.rotation);
            Destroy(gameObject);
            DidIt = false;
        }

        // The third press arrives here with ready already true, because this object's Update runs
        // during the 0.1 second wait.
        if (ready)
        {
            GameObject redDown = GameObject.Find("RedButtonDown1");
            Destroy(redDown);
            Vector3 location = new Vector3(339.6409f, 0, 1464.715f);
            Instantiate(RedButtonUp, location, Quaternion.identity);
        }
    }
}
