/*
 * Plays the animation and sound of the object named Ghost once, the first time the player enters
 * this trigger.
 */
using UnityEngine;

[System.Serializable]
public class GhostAnimation : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance shares the Ghost found by the most recent Start.
    /// </summary>
    public static Transform ghost;
    bool done;

    public GhostAnimation()
    {
        done = false;
    }

    // Use this for initialization
    public void Start()
    {
        ghost = GameObject.Find("Ghost").transform;
        done = false;
    }

    // Update is called once per frame
    public void Update()
    {
    
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player" && !done)
        {
            ghost.animation.Play();
            ghost.audio.Play();
            done = true;
        }
    }
}
