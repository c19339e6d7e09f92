// Stand-in of the engine's API (not the engine): the built-in components and assets the scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force, Impulse }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;

		public void AddForce(Vector3 force) => AddForce(force, ForceMode.Force);
		/// <summary>
		/// Mass is never used: Force adds force × 0.02 to velocity at once and Impulse adds it
		/// whole, while Unity divides both by the body's mass.
		/// </summary>
		public void AddForce(Vector3 force, ForceMode mode) => velocity += mode == ForceMode.Impulse ? force : force * 0.02f;
	}

	// A box of size around the object's position, axis-aligned.
	public class Collider : Component
	{
		public bool isTrigger;
		/// <summary>
		/// Every collider here is this axis-aligned box, with no shape or rotation; Unity's
		/// colliders follow their own shape and the transform's rotation.
		/// </summary>
		internal Vector3 size = new Vector3(1, 1, 1);

		public Rigidbody attachedRigidbody => rigidbody;

		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			Vector3 min = transform.position - size / 2, max = transform.position + size / 2;
			float near = 0, far = maxDistance;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-8f)
				{
					if (o[i] < lo[i] || o[i] > hi[i]) return false;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
				if (near > far) return false;
			}
			if (near <= 0) return false;
			hitInfo = new RaycastHit { point = ray.GetPoint(near), distance = near };
			return true;
		}
	}

	public class CharacterController : Collider
	{
		/// <summary>
		/// There is no gravity, no collision and no grounded result here; Unity's SimpleMove
		/// applies gravity and returns whether the controller is grounded.
		/// </summary>
		public void SimpleMove(Vector3 speed) => transform.position += new Vector3(speed.x, 0, speed.z) * Time.deltaTime;
	}

	public class AudioClip : Object
	{
		internal float length;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		internal bool playing;
		internal int plays;
		double startedAt;

		public bool isPlaying => playing && (clip == null || Scene.realtime - startedAt < clip.length);
		public void Play() { playing = true; plays++; startedAt = Scene.realtime; }
		public void Pause() => playing = false;
		public void Stop() => playing = false;
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		internal Color[] pixels;
		public Texture2D(int width, int height) { pixels = new Color[width * height]; }
		public void SetPixels(Color[] colors) => pixels = colors;
		public void Apply() { }
	}

	public class Material : Object
	{
		internal readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public void SetTextureOffset(string propertyName, Vector2 offset) => offsets[propertyName] = offset;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class Light : Behaviour { }

	public class Camera : Behaviour
	{
		public int cullingMask = -1;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
					if (go.camera && go.camera.enabled) return go.camera;
				return null;
			}
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		internal readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		internal bool isPlaying;

		public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : null;
		public void Play() => isPlaying = true;
	}

	public class LineRenderer : Renderer
	{
		internal readonly Vector3[] positions = new Vector3[2];
		public void SetPosition(int index, Vector3 position) => positions[index] = position;
	}

	public class Mesh : Object
	{
		Vector3[] points = new Vector3[0];
		public Vector3[] vertices { get => (Vector3[])points.Clone(); set => points = (Vector3[])value.Clone(); }
	}

	public class MeshFilter : Component
	{
		public Mesh mesh = new Mesh();
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}

	public class ControllerColliderHit
	{
		public Collider collider { get; internal set; }
		public Vector3 moveDirection { get; internal set; }
	}
}
