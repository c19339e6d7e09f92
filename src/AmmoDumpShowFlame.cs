/*
 * Once AmmoTimeBomb.blow is set, waits delay seconds, then makes the main camera render every
 * layer and turns the Escape Portal sound up to full volume.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AmmoDumpShowFlame : MonoBehaviour
{
    public float delay = 5f;
    
    public static Transform play;
    
    public void Update()
    {
        // blow stays set, so a fresh pair of coroutines starts every frame.
        if (AmmoTimeBomb.blow)
        {
            StartCoroutine(show());
            StartCoroutine(sound());
        }
    }
    
    public IEnumerator show()
    {
        yield return new WaitForSeconds(delay);
        Camera.main.cullingMask = ~0;
    }
    
    public IEnumerator sound()
    {
        yield return new WaitForSeconds(delay);
        AmmoDumpShowFlame.play = GameObject.Find("Escape Portal").transform;
        AmmoDumpShowFlame.play.audio.volume = 1;
    }
}
