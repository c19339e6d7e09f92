/*
 * Carries the engine and fuel car between two heights. Entering the trigger parents them to this
 * object, closes the door and sets isOn. Update then eases the lift toward the far stop, and an
 * 18-second coroutine ends the ride and flips isUp. Lighting turns dark on the way down and is
 * restored on the way up.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Elevator : MonoBehaviour
{
 public float smoothTime = 15;
 private float yVelocity = 0;
 private bool timing = false;
 
 private Transform train;
 private Transform car;
 private Transform glass;
 private Transform sound;
 private GameObject door;
 
 public static bool isOn = false;
 public static bool isUp = true;
 public static object ambLight;
 
 public void Awake()
 {
  // Static flags outlive scene loads, so they are reset here.
  isOn = false;
  isUp = true;
  train = GameObject.Find("Engine").transform;
  car = GameObject.Find("Fuel Car").transform;
  train.light.enabled = false;
  
  // Kept boxed as object and cast back to Color when the upward ride restores the light.
  ambLight = RenderSettings.ambientLight;
  door = GameObject.Find("Elevator_Door");
 }
 
 public void Update()
 {
  if(isOn)
  {
   if(isUp)
   {
    // yVelocity carries over between frames and both directions, as SmoothDamp needs the same ref
    // value each call.
    float set = Mathf.SmoothDamp(transform.position.y, (93.74378f * -1), ref yVelocity, smoothTime);
    transform.position = new Vector3(transform.position.x, set, transform.position.z);
    // One SetDown coroutine runs per ride; after its 18 seconds it stops the lift and flips isUp,
    // so the travel lasts about 18 seconds whatever smoothTime is.
    if(!timing) StartCoroutine(SetDown());
   }
   else
   {
    float newSet = Mathf.SmoothDamp(transform.position.y, (.7217388f * -1), ref yVelocity, smoothTime);
    transform.position = new Vector3(transform.position.x, newSet, transform.position.z); 
    if(!timing) StartCoroutine(SetUp());
   }
  }
 }
 
 public IEnumerator OnTriggerEnter(Collider other)
 {
  if(other.gameObject.tag == "Player")
  {
   // isUp picks the direction: true means this ride goes down to the dark level.
   if(isUp)
   {
    TurretControl.canShoot = false;
    yield return new WaitForSeconds(1);
    // Parenting makes the engine and fuel car move with the lift; OnTriggerExit detaches them.
    train.transform.parent = transform;
    car.transform.parent = transform;
    door.audio.Play();
    door.renderer.enabled = true;
    door.collider.isTrigger = false;
    yield return new WaitForSeconds(1);
  
    Elevator.isOn = true;
    audio.Play();
    yield return new WaitForSeconds(4);
    RenderSettings.ambientLight = Color.black;
    RenderSettings.fogColor = Color.black;
    RenderSettings.fog = true;
    yield return new WaitForSeconds(2);
    train.transform.light.enabled = true;
    yield return new WaitForSeconds(8);
    door.audio.Play();
    door.renderer.enabled = false;
    door.collider.isTrigger = true;
   }
   else
   {
    TurretControl.canShoot = false;
    yield return new WaitForSeconds(1);
    train.transform.parent = transform;
    car.transform.parent = transform;
    door.audio.Play();
    door.renderer.enabled = true;
    door.collider.isTrigger = false;
    yield return new WaitForSeconds(1);
  
    Elevator.isOn = true;
    audio.Play();
    yield return new WaitForSeconds(5);
    RenderSettings.ambientLight = (Color)ambLight;   
    RenderSettings.fog = false;
    yield return new WaitForSeconds(1.5f);
    train.transform.light.enabled = false;
    // Arriving upward ends the shaking and stops the fuel car's sound.
    EarthQuake.quake = false;
    car.audio.Stop();
    yield return new WaitForSeconds(9);
    door.audio.Play();
    door.renderer.enabled = false;
    door.collider.isTrigger = true;
   }
  }
 }
 
 /// <summary>
 /// Runs for any collider leaving, with no tag check, and re-enables turret fire after the door
 /// closes.
 /// </summary>
 public IEnumerator OnTriggerExit()
 {
  train.transform.parent = null;
  car.transform.parent = null;
  yield return new WaitForSeconds(1);
  door.audio.Play();
  door.renderer.enabled = true;
  door.collider.isTrigger = false;
  TurretControl.canShoot = true;
 }
 
 public IEnumerator SetUp()
 {
  if(isOn)
  {
   // timing stops Update from starting another timer while this one waits.
   timing = true;
   yield return new WaitForSeconds(18);
   isOn = false;
   isUp = true;
   timing = false;
  }
 }
 public IEnumerator SetDown()
 {
  if(isOn)
  {
   timing = true;
   yield return new WaitForSeconds(18);
   isOn = false;
   isUp = false;
   timing = false;
  }
 }
}
