/*
 * Counts player presses of yellow buttons in the shared GlobalVar.ButtonCount2, and each press
 * swaps in a pressed model and removes the button. Once the count reaches 3, the object named
 * RedButtonDown2 is replaced by RedButtonUp at a fixed position.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Gate_2_Buttons : MonoBehaviour
{

    public Transform YellowButtonDown;
    public Transform RedButtonDown;
    public Transform RedButtonUp;
    Transform replaceButton;
    bool ready;
    bool DidIt;

    public Gate_2_Buttons()
    {
        ready = false;
        DidIt = false;
    }

    public void Awake()
    {
        ready = false;
        GlobalVar.ButtonCount2 = 0;
        DidIt = false;
    }

    public void Update()
    {
        if (GlobalVar.ButtonCount2 == 3)
            ready = true;
    }

    // yellow --> red --> go up
    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player" && !DidIt)
        {
            DidIt = true;
            audio.Play();
            GlobalVar.ButtonCount2 += 1;
            yield return new WaitForSeconds(.1f);
            replaceButton = (Transform)Instantiate(YellowButtonDown, transform.position, transform.rotation);
            Destroy(gameObject);
            DidIt = false;
            // Logs the running count after each press.
            print(GlobalVar.ButtonCount2);
        }
        // The third press arrives here with ready already true, because this object's Update runs
        // during the 0.1 second wait.
        if (ready)
        {
            GameObject redDown = GameObject.Find("RedButtonDown2");
            Destroy(redDown);
            Vector3 location = new Vector3(1242.903f, 30, 1480.153f);
            Instantiate(RedButtonUp, location, Quaternion.identity);
        }
    }
}
