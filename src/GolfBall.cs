/*
 * Logs the tag of each colliding object and plays the ball's sound when the player hits it.
 */
using UnityEngine;

[System.Serializable]
public class GolfBall : MonoBehaviour
{

    public GolfBall()
    {
    }

    public void OnCollisionEnter(Collision other)
    {
        print(other.gameObject.tag);
        if (other.gameObject.tag == "Player")
            audio.Play();
    }
}
