using UnityEngine;

[System.Serializable]
public class GemStoneSpin : MonoBehaviour
{

    public GemStoneSpin()
    {
    }

    // Update is called once per frame
    public void Update()
    {
        Spin();
    }

    public void Spin()
    {
        // Rotation is per frame, so spin speed follows frame rate.
        transform.Rotate(0, 0.4f, 0);
    }
}
