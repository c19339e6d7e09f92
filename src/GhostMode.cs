/*
 * A spinning pickup that gives 120 seconds of ghost mode. The engine and car take the mat
 * material, their colliders become triggers and MoveAround.ghost is set. Afterwards the materials
 * cached in Awake are restored and the pickup is destroyed.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GhostMode : MonoBehaviour
{

    Transform engine;
    Transform car;
    Material origMat;
    Material carMat;
    public Material mat;

    public GhostMode()
    {
    }

    public void Awake()
    {
        engine = GameObject.Find("Engine").transform;
        car = GameObject.Find("Fuel Car").transform;
        origMat = engine.renderer.material;
        carMat = car.renderer.material;
    }

    // Update is called once per frame
    public void Update()
    {
        transform.Rotate(0, 0, 1);
    }

    /// <summary>
    /// Only the Player tag collects it.
    /// </summary>
    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag != "Player") yield break;
        engine.renderer.material = mat;
        engine.collider.isTrigger = true;
        car.renderer.material = mat;
        car.collider.isTrigger = true;
        MoveAround.ghost = true;
        // The pickup is lifted 200 units instead of destroyed, because destroying it would stop
        // this coroutine before the effect is undone.
        float raisedY = transform.position.y + 200;
        Vector3 destination = transform.position;
        destination.y = raisedY;
        transform.position = destination;
        yield return new WaitForSeconds(115);
        // Plays 5 seconds before the effect ends, so 115 + 5 = 120 seconds in all.
        engine.audio.Play();
        yield return new WaitForSeconds(5);
        engine.renderer.material = origMat;
        engine.collider.isTrigger = false;
        car.renderer.material = carMat;
        car.collider.isTrigger = false;
        MoveAround.ghost = false;
        Destroy(gameObject);
    }
}
