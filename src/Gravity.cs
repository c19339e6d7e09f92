using UnityEngine;

[System.Serializable]
public class Gravity : MonoBehaviour
{
    public Gravity()
    {
    }

    // Use this for initialization
    public void Awake()
    {
    }

    // Update is called once per frame
    public void Update()
    {
        // Kinematic is set off each frame while quake is true, letting the object fall under
        // physics.
        if (EarthQuake.quake)
        {
            print(rigidbody.isKinematic);
            rigidbody.isKinematic = false;
        }
    }
}
