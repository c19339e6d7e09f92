// Stand-in of the engine's API (not the engine): objects, game objects, components and behaviours.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; } = "";

		static bool IsNull(Object o) => o is null || o.destroyed;
		public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !IsNull(o);
		public override bool Equals(object o) => o is Object other ? this == other : o == null && destroyed;
		public override int GetHashCode() => base.GetHashCode();

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original is Component c ? c.gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object>();
			GameObject copy = Scene.Copy(source, null, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var pair in map)
				if (pair.Value is Component cc && pair.Key is not Transform) Scene.CopyFields((Component)pair.Key, cc, map);
			foreach (var go in copy.transform.Tree()) foreach (var b in go.components.OfType<MonoBehaviour>().ToList()) Scene.Awake(b);
			return map[original];
		}

		public static void Destroy(Object obj, float t = 0)
		{
			if (IsNull(obj)) return;
			Scene.destroyQueue.Add((obj, Time.time + t));
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component c ? c.gameObject : target as GameObject;
			// This marks the root of the object's hierarchy as kept, whatever object is passed;
			// Unity's DontDestroyOnLoad only works on root objects and warns when given a child.
			if (go != null) go.transform.Root().gameObject.persistent = true;
		}

		public override string ToString() => name;
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool prefab, persistent;
		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }

		internal GameObject(string name, bool prefab = false)
		{
			this.name = name;
			this.prefab = prefab;
			transform = (Transform)AddComponent(typeof(Transform));
			Scene.objects.Add(this);
		}

		internal bool InScene => !destroyed && !transform.Root().gameObject.prefab;

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b && InScene) Scene.Added(b);
			return c;
		}

		public Component AddComponent(string className) => AddComponent(Scene.FindType(className));

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component GetComponent(string type) => GetComponent(Scene.FindType(type));
		public T[] GetComponentsInChildren<T>() where T : Component =>
			transform.Tree().SelectMany(g => g.components.OfType<T>()).ToArray();

		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();
		public Renderer renderer => GetComponent<Renderer>();
		public Light light => GetComponent<Light>();
		public Animation animation => GetComponent<Animation>();
		public Camera camera => GetComponent<Camera>();
		public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter>();

		/// <summary>
		/// Only an exact name matches; Unity's Find also accepts a path of names separated by
		/// slashes.
		/// </summary>
		public static GameObject Find(string name) => Scene.Live().FirstOrDefault(g => g.name == name);
		/// <summary>
		/// Any tag string gives null here, or an empty array in the call below; Unity throws when
		/// the tag is not defined in its tag list.
		/// </summary>
		public static GameObject FindWithTag(string tag) => Scene.Live().FirstOrDefault(g => g.tag == tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Scene.Live().Where(g => g.tag == tag).ToArray();

		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			var go = new GameObject(type.ToString());
			// The mesh stays empty and the collider is the stub's unit box; Unity's cube primitive
			// gets a cube mesh with vertices, a MeshRenderer and a BoxCollider.
			go.AddComponent(typeof(MeshFilter));
			go.AddComponent(typeof(Renderer));
			go.AddComponent(typeof(Collider));
			return go;
		}
	}

	public enum PrimitiveType { Cube }

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(string type) => gameObject.GetComponent(type);
		public T[] GetComponentsInChildren<T>() where T : Component => gameObject.GetComponentsInChildren<T>();

		public AudioSource audio => gameObject.audio;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public Collider collider => gameObject.collider;
		public Renderer renderer => gameObject.renderer;
		public Light light => gameObject.light;
		public Animation animation => gameObject.animation;
		public Camera camera => gameObject.camera;
		public ParticleEmitter particleEmitter => gameObject.particleEmitter;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) => Scene.Run(new Scene.Coroutine { owner = this, routine = routine });

		public static void print(object message) => Console.WriteLine(message);
	}

	public sealed class ExecuteInEditMode : Attribute { }

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
			set => localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
		}

		public Quaternion rotation
		{
			get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}

		public Vector3 eulerAngles
		{
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value.x, value.y, value.z);
		}

		public Vector3 forward => rotation * new Vector3(0, 0, 1);

		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		internal Transform Root() => parentTransform == null ? this : parentTransform.Root();
		internal IEnumerable<GameObject> Tree() => new[] { gameObject }.Concat(children.ToList().SelectMany(c => c.Tree()));

		/// <summary>
		/// Only a direct child with this exact name matches; Unity's Transform.Find also follows a
		/// slash-separated path down the hierarchy.
		/// </summary>
		public Transform Find(string name) => children.FirstOrDefault(c => c.name == name);
		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

		public void Rotate(float xAngle, float yAngle, float zAngle) => localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);

		/// <summary>
		/// No scale is applied because the stub keeps none; Unity's TransformPoint also multiplies
		/// the point by the transform's scale.
		/// </summary>
		public Vector3 TransformPoint(Vector3 p) => position + rotation * p;
		public Vector3 TransformDirection(Vector3 d) => rotation * d;
		public Vector3 InverseTransformPoint(Vector3 p) => Quaternion.Inverse(rotation) * (p - position);
	}
}
