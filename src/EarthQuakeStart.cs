/*
 * Starts the quake sequence on the player's first entry. It lowers EnemiesRemaining by one,
 * reveals the pickup, removes the head and its stand, and turns on EarthQuake.quake and
 * PillarFall.fall. It then plays the crack sound after four seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EarthQuakeStart : MonoBehaviour{
 
 private Transform sound;
 private GameObject monkey;
 private Transform monkeyPickup;
 private GameObject doorBlock;
 private GameObject crackSound;
 private GameObject stand;
 private GameObject e_Door;
 private GameObject quakeTrigger;
 
 private bool canShake = true;
 public void Awake()
 {
  this.sound = GameObject.Find("Fuel Car").transform;
  this.monkey = GameObject.Find("Monkey_Head");
  this.monkeyPickup = GameObject.Find("MonkeyHeadPickup").transform;
  
  this.doorBlock = GameObject.Find("Cavern Door_Block");
  this.crackSound = GameObject.Find("Cavern Door 1");
  this.stand = GameObject.Find("GemStand");
  this.e_Door = GameObject.Find("Elevator_Door");
  this.quakeTrigger = GameObject.Find("EarthQuakeTrigger");
 }
 
 public IEnumerator OnTriggerEnter(Collider other)
 {
  if((other.gameObject.tag == "Player") && this.canShake)
  {
   ExplodeOnImpact.EnemiesRemaining--;
   // Set false at once so the body runs a single time.
   this.canShake = false;
   this.monkeyPickup.renderer.enabled = true;
   this.e_Door.renderer.enabled = false;
   // The door stays in the scene; a hidden renderer plus a trigger collider just lets the player
   // walk through it.
   this.e_Door.collider.isTrigger = true;
   Destroy(this.monkey);
   Destroy(this.stand);
   this.sound.audio.Play();
   
   EarthQuake.quake = true;
   PillarFall.fall = true;
   this.doorBlock.renderer.enabled = false;
   this.doorBlock.collider.isTrigger = true;
   yield return new WaitForSeconds(4);
   this.crackSound.audio.Play();
  }
 }
}
