/*
 * While the shared quake flag holds, this jolts the object up 0.3, then across 1.5, then back to
 * its Awake position, half a second per step.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EarthQuake : MonoBehaviour{
 
 private Vector3 origPos;
 
 public static bool quake = false;
 
 public void Awake()
 {
     origPos = transform.position;
 }
 
 public void Update() {
  // A fresh Shake starts every frame, so several runs overlap while quake holds.
  StartCoroutine(Shake());
 }
 
 public IEnumerator Shake(){
  if(quake)
  {
   float newY = origPos.y + .3f;
   float newX = origPos.x + 1.5f;
   
   Vector3 pos = transform.position;
   pos.y = newY;
   transform.position = pos;
   yield return new WaitForSeconds(.5f);
   
   pos = transform.position;
   pos.x = newX;
   transform.position = pos;
   yield return new WaitForSeconds(.5f);
   
   transform.position = origPos;
   yield return new WaitForSeconds(.5f);
  }
 }
}
