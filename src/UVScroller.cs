/*
 * Scrolls the main and bump textures each frame by elapsed time.
 */
using UnityEngine;
[System.Serializable]
public class UVScroller : MonoBehaviour
{
	public float scrollSpeed = 0.1f;
	
	public void Update()
	{
		float offset = Time.time * scrollSpeed;
		// The bump map's x runs backward at a seventh of the offset, against the main texture's
		// tenth.
		renderer.material.SetTextureOffset("_BumpMap", new Vector2(offset/(7*-1), offset));
		renderer.material.SetTextureOffset("_MainTex", new Vector2(offset/10, offset));
		
	}
}
