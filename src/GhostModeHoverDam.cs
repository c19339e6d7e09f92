using UnityEngine;

[System.Serializable]
public class GhostModeHoverDam : MonoBehaviour
{

    Transform engine;
    Transform car;
    Material origMat;
    public Material mat;

    public GhostModeHoverDam()
    {
    }

    public void Awake()
    {
        engine = GameObject.Find("Engine").transform;
        car = GameObject.Find("Fuel Car").transform;
        origMat = engine.renderer.material;
    }

    // Update is called once per frame
    public void Update()
    {
        transform.Rotate(0, 0, 1);
    }
    /// <summary>
    /// Only the Player tag collects it. Ghost mode is never undone here; the pickup is destroyed
    /// straight away.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag != "Player") return;
        engine.renderer.material = mat;
        engine.collider.isTrigger = true;
        car.renderer.material = mat;
        car.collider.isTrigger = true;
        MoveAround.ghost = true;
        Destroy(gameObject);
    }
}
