/*
 * Raises an alarm when the player or a car enters this trigger. It sets the shared
 * FireSprinkler.alarmed flag, lets turrets fire, restores normal downward gravity, silences the
 * engine and starts the portal siren. Once alarmed, every frame hides the renderer of each object
 * tagged Beam.
 */
using UnityEngine;

[System.Serializable]
public class AlarmBeams : MonoBehaviour
{
    private Transform siren;
    
    private Transform engine;
    
    public void Awake()
    {
        siren = GameObject.Find("EscapePortal").transform;
        engine = GameObject.Find("Engine").transform;
    }
    
    public void Start()
    {
        TurretControl.canShoot = false;
    }
    
    public void Update()
    {
        if (FireSprinkler.alarmed)
        {
            FindBeams();
        }
    }
    
    public void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.tag == "Player" || other.gameObject.tag == "Car")
        {
            FireSprinkler.alarmed = true;
            TurretControl.canShoot = true;
            Physics.gravity = new Vector3(0, 9.81f * -1, 0);
            engine.audio.Stop();
            
            if (!siren.audio.isPlaying)
            {
                siren.audio.Play();
            }
        }
    }
    
    public void FindBeams()
    {
        // The search runs every frame while alarmed, so beams that appear later are hidden too.
        GameObject[] beams = GameObject.FindGameObjectsWithTag("Beam");
        Transform[] trans = new Transform[beams.Length];
        for (int i = 0; i < beams.Length; i++)
        {
            trans[i] = beams[i].transform;
            trans[i].renderer.enabled = false;
        }
    }
}
