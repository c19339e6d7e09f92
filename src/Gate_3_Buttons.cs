/*
 * Counts player presses of yellow buttons in the shared GlobalVar.ButtonCount3, and each press
 * swaps in a pressed model and removes the button. Once the count reaches 3, the object named
 * RedButtonDown3 is replaced by RedButtonUp at a fixed position.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Gate_3_Buttons : MonoBehaviour
{

    public Transform YellowButtonDown;
    public Transform RedButtonDown;
    public Transform RedButtonUp;
    Transform replaceButton;
    bool ready;
    bool DidIt;

    public Gate_3_Buttons()
    {
        ready = false;
        DidIt = false;
    }

    public void Awake()
    {
        ready = false;
        // Every instance resets the shared count when it loads.
        GlobalVar.ButtonCount3 = 0;
        DidIt = false;
    }

    public void Update()
    {
        if (GlobalVar.ButtonCount3 == 3)
            ready = true;
    }

    // yellow --> red --> go up
    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player" && !DidIt)
        {
            DidIt = true;
            audio.Play();
            GlobalVar.ButtonCount3 += 1;
            yield return new WaitForSeconds(.1f);
            replaceButton = (Transform)Instantiate(YellowButtonDown, transform.position, transform.rotation);
            Destroy(gameObject);
            DidIt = false;
            print(GlobalVar.ButtonCount3);
        }

        // The third press arrives here with ready already true, because this object's Update runs
        // during the 0.1 second wait.
        if (ready)
        {
            GameObject redDown = GameObject.Find("RedButtonDown3");
            Destroy(redDown);
            Vector3 location = new Vector3(1832.382f, 0, 1157.868f);
            Instantiate(RedButtonUp, location, Quaternion.identity);
        }
    }
}
