/*
 * Tracks three yellow button presses in the shared GlobalVar.ButtonCount, swapping each pressed
 * button for a lowered copy. After the third press it replaces the lowered red button with a
 * raised one at a fixed spot. Awake zeroes the shared count as the scene loads.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AmmoDumpButtons : MonoBehaviour
{
    public Transform YellowButtonDown;
    
    public Transform RedButtonDown;
    
    public Transform RedButtonUp;
    
    private System.Object replaceButton;
    
    private bool ready = false;
    
    private bool DidIt = false;
    
    public void Awake()
    {
        ready = false;
        GlobalVar.ButtonCount = 0;
        DidIt = false;
    }
    
    public void Update()
    {
        if (GlobalVar.ButtonCount == 3)
        {
            ready = true;
        }
    }
    
    public IEnumerator OnTriggerEnter (Collider other)
    {
        if (other.gameObject.tag == "Player" && !DidIt)
        {
            DidIt = true;
            audio.Play();
            GlobalVar.ButtonCount++;
            yield return new WaitForSeconds(0.1f);
            replaceButton = Instantiate(YellowButtonDown, transform.position, transform.rotation);
            Destroy(gameObject);
            DidIt = false;
        }
        
        // ready is set only once Update has seen exactly 3, which the 0.1 s wait above allows on
        // the third press.
        if (ready)
        {
            GameObject old = GameObject.Find("RedButtonDown");
            Destroy(old);
            Vector3 vect = new Vector3(239.6799f, 23.27848f, 243.5116f);
            Instantiate(RedButtonUp, vect, Quaternion.identity);
        }
    }
}
