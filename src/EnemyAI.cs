using UnityEngine;

[System.Serializable]
public class EnemyAI : MonoBehaviour
{
    public bool isChasing;

    public float seeDistance = 50;
         
    // Use this for initialization
    public void Start ()
    {
    }
    
    // Update is called once per frame
    public void Update ()
    {
            GameObject[] myPlayer;
    myPlayer = GameObject.FindGameObjectsWithTag("Player");
         
        // Only the first object tagged Player is measured; with none left, nothing chases.
        if (myPlayer.Length == 0)
        {
            isChasing = false;
            return;
        }
        GameObject player = myPlayer[0];
         
        float d = Vector3.Distance(player.transform.position, transform.position);
         
        // Strict comparison: an enemy exactly seeDistance away does not chase.
        if (d < seeDistance)
            isChasing = true;
        else
            isChasing = false;
    }
}
