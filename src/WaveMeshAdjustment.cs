/*
 * Reshapes this object's mesh once at start: vertex pairs are fitted to the collider col, the
 * first of each pair moved to where col is hit, then dropped onto its surface.
 */
using UnityEngine;

[System.Serializable]
public class WaveMeshAdjustment : MonoBehaviour
{
	public Collider col;
	
	public void Start()
	{
		MeshFilter filter = (MeshFilter )(GetComponent(typeof(MeshFilter)));
		Mesh mesh = filter.mesh;
		Transform mytransform = transform;
		Vector3[] verticies = mesh.vertices;
		// Stepping by two from 1 pairs vertices (0,1), (2,3) and so on; an odd count leaves the
		// last vertex untouched.
		for (int i = 1; i < verticies.Length; i += 2)
		{
			Vector3 dir = (verticies[(i - 1)] - verticies[i]);
			if ((mytransform.TransformDirection(dir) != Vector3.zero))
			{
				RaycastHit hit = new RaycastHit();
				if (col.Raycast(new Ray(mytransform.TransformPoint(verticies[i]), mytransform.TransformDirection(dir)), out hit, 30))
				{
					Vector3 hitpointInLocalSpace = mytransform.InverseTransformPoint(hit.point);
					Vector3 midpoint = hitpointInLocalSpace + (dir / 3);
					midpoint.y += 15;
					if (col.Raycast(new Ray(mytransform.TransformPoint(midpoint), -Vector3.up), out hit, 30))
					{
						hitpointInLocalSpace = mytransform.InverseTransformPoint(hit.point);
					}
					// Any point above 1.5 local height is flattened to 0.
					if ((hitpointInLocalSpace.y > 1.5))
					{
						hitpointInLocalSpace.y = 0;
					}
					verticies[(i - 1)] = hitpointInLocalSpace;
				}
			}
		}
		mesh.vertices = verticies;
		filter.mesh = mesh;
	}
	
	public void Main()
	{
	}
}
