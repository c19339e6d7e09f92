/*
 * Counts player presses of yellow floor buttons through the shared GlobalVar.ButtonCount and,
 * after three, replaces the lowered red button with a raised one. Each press swaps this button for
 * a pressed-down copy, and Update turns the count into the ready flag.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AdventurePowerPlantButtons : MonoBehaviour
{
    public Transform YellowButtonDown;
    
    public Transform RedButtonDown;
    
    public Transform RedButtonUp;
    
    private Transform replaceButton;
    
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
            // On the third press the count reaches 3 here, so this 0.1 s wait lets Update set
            // ready before this same call reaches the red-button swap below.
            yield return new WaitForSeconds(0.1f);
            replaceButton = (Transform)Instantiate(YellowButtonDown, transform.position, transform.rotation);
            Destroy(gameObject);
            DidIt = false;
        }
        
        if (ready)
        {
            GameObject old = GameObject.Find("RedButtonDown");
            Destroy(old);
            Vector3 vect = new Vector3(937.1736f, 45.87341f, 978.7883f);
            Instantiate(RedButtonUp, vect, Quaternion.identity);
        }
    }
}
