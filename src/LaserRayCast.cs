/*
 * Each frame, draws a line from this object forward to the first collider it hits, or to 100 units
 * out if nothing is hit.
 */
using System;
using UnityEngine;

[System.Serializable]
public class LaserRayCast : MonoBehaviour
{
    public LineRenderer line;

    public LaserRayCast()
    {
    }

    public void Update()
    {
        Ray ray = new Ray(transform.position, transform.forward);
        RaycastHit raycastHit;

        line.SetPosition(0, ray.origin);

        // Both branches cap the beam at 100 units.
        if (Physics.Raycast(ray, out raycastHit, 100))
            line.SetPosition(1, raycastHit.point);
        else
            line.SetPosition(1, ray.GetPoint(100));
    }

    public void Main()
    {
    }
}
