// Stand-in of the engine (not the engine): the scene's objects and the frame loop that runs the scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Scene
	{
		internal class Coroutine
		{
			internal MonoBehaviour owner;
			internal IEnumerator routine;
			internal double wakeAt;
			internal int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>(), pending = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<(Object obj, double at)> destroyQueue = new List<(Object, double)>();
		internal static double time, realtime;
		internal static int frameCount;
		internal static bool inFrame;
		internal static int? levelToLoad;
		internal static Vector2? click;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static IEnumerable<GameObject> Live() => objects.Where(g => g.InScene).ToList();

		internal static Type FindType(string name) =>
			AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name) ?? a.GetType("UnityEngine." + name)).First(t => t != null);

		internal static void Added(MonoBehaviour b)
		{
			if (inFrame) Awake(b);
			else pending.Add(b);
		}

		internal static void Awake(MonoBehaviour b)
		{
			behaviours.Add(b);
			Send(b, "Awake");
		}

		// A message method is looked up by name on the class and its bases, public or not.
		static MethodInfo Method(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out var m)) return m;
			for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name);
			return methods[(type, name)] = m;
		}

		internal static void Send(MonoBehaviour b, string message, object arg = null)
		{
			MethodInfo m = Method(b.GetType(), message);
			if (m == null) return;
			try
			{
				object result = m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
				if (result is IEnumerator routine) b.StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Host.Errors.Add(e.InnerException);
			}
		}

		internal static void Send(GameObject go, string message, object arg)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList()) Send(b, message, arg);
		}

		// Runs the routine up to its next yield and records what it waits for.
		internal static void Run(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { Host.Errors.Add(e); more = false; }
			coroutines.Remove(c);
			if (!more) return;
			c.frame = frameCount;
			// Only WaitForSeconds delays a coroutine here. Any other yielded value resumes it in
			// the next frame's Update pass, unlike Unity, where yields such as WaitForEndOfFrame
			// or WaitForFixedUpdate resume at their own points.
			c.wakeAt = c.routine.Current is WaitForSeconds w ? time + w.seconds : 0;
			coroutines.Add(c);
		}

		static bool Dead(Component c) => c.destroyed || c.gameObject.destroyed;

		internal static void Frame(float dt)
		{
			inFrame = true;
			Input.down.Clear();
			Input.down.UnionWith(Input.pressed);
			Input.pressed.Clear();
			while (pending.Count > 0)
			{
				MonoBehaviour b = pending[0];
				pending.RemoveAt(0);
				if (!Dead(b)) Awake(b);
			}
			frameCount++;
			realtime += dt;
			Time.deltaTime = dt * Time.timeScale;
			time += Time.deltaTime;

			foreach (MonoBehaviour b in behaviours.ToList())
				if (!b.started && b.enabled)
				{
					b.started = true;
					Send(b, "Start");
				}
			// FixedUpdate runs once per frame, with the frame's deltaTime and only while timeScale
			// is above zero. Non-kinematic bodies only gain gravity and move, with no collisions
			// or drag. Unity instead calls FixedUpdate on a fixed timestep, zero or more times per
			// frame.
			if (Time.timeScale > 0)
			{
				Phase("FixedUpdate");
				foreach (Rigidbody r in Live().SelectMany(g => g.components.OfType<Rigidbody>()).ToList())
					if (!r.isKinematic)
					{
						r.velocity += Physics.gravity * Time.deltaTime;
						r.transform.position += r.velocity * Time.deltaTime;
					}
			}
			Phase("Update");
			foreach (Coroutine c in coroutines.ToList())
			{
				if (Dead(c.owner)) coroutines.Remove(c);
				else if (c.frame < frameCount && time >= c.wakeAt - 1e-4) Run(c);
			}
			Phase("LateUpdate");
			Host.Drawn.Clear();
			Phase("OnGUI");
			click = null;
			EndFrame();
		}

		static void Phase(string message)
		{
			foreach (MonoBehaviour b in behaviours.ToList())
				if (b.started && b.enabled) Send(b, message);
		}

		static void EndFrame()
		{
			foreach (var d in destroyQueue.ToList())
				if (d.at <= time + 1e-4)
				{
					destroyQueue.Remove(d);
					DestroyNow(d.obj);
				}
			inFrame = false;
			if (levelToLoad is int level)
			{
				levelToLoad = null;
				foreach (GameObject go in Live().Where(g => g.transform.parent == null && !g.persistent)) DestroyNow(go);
				Application.loadedLevel = level;
				Host.BuildLevel?.Invoke(level);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj is GameObject go)
			{
				go.transform.parent?.children.Remove(go.transform);
				foreach (GameObject g in go.transform.Tree().ToList())
				{
					g.destroyed = true;
					objects.Remove(g);
					foreach (Component c in g.components.ToList()) DestroyNow(c);
				}
			}
			else if (obj is Component c)
			{
				c.destroyed = true;
				if (c is not Transform) c.gameObject.components.Remove(c);
				if (c is MonoBehaviour b) behaviours.Remove(b);
			}
			else obj.destroyed = true;
		}

		// Copies an object and its children with their components, still unwoken.
		internal static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var go = new GameObject(source.name) { tag = source.tag };
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.parentTransform = parent;
			parent?.children.Add(go.transform);
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			foreach (Component c in source.components.Where(c => c is not Transform))
			{
				var copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.gameObject = go;
				go.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in source.transform.children) Copy(child.gameObject, go.transform, map);
			return go;
		}

		// Field values go across; references inside the copied hierarchy point at the copy.
		internal static void CopyFields(Component source, Component copy, Dictionary<Object, Object> map)
		{
			for (Type t = source.GetType(); t != typeof(Component) && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object value = f.GetValue(source);
					if (value is Object o && map.TryGetValue(o, out Object mapped)) value = mapped;
					if (!f.IsInitOnly) f.SetValue(copy, value);
				}
		}
	}
}
