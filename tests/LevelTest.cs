using System;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty level and plays the host: it builds the objects that the scripts
// look up, steps frames and delivers the touches, keys and clicks.
public abstract class LevelTest
{
	protected LevelTest() => Host.Reset();

	// A scene object with a collider, a sound and a renderer, as most level objects have.
	protected static GameObject Make(string name, string tag = "Untagged", params Type[] scripts) =>
		Host.Make(name, tag, new[] { typeof(Collider), typeof(AudioSource), typeof(Renderer) }.Concat(scripts).ToArray());

	protected static GameObject Make(string name, Vector3 position, string tag = "Untagged", params Type[] scripts)
	{
		GameObject go = Make(name, tag, scripts);
		go.transform.position = position;
		return go;
	}

	protected static GameObject Trigger(string name, params Type[] scripts)
	{
		GameObject go = Make(name, "Untagged", scripts);
		go.collider.isTrigger = true;
		return go;
	}

	protected static GameObject Child(GameObject parent, string name, params Type[] scripts)
	{
		GameObject go = Make(name, "Untagged", scripts);
		go.transform.parent = parent.transform;
		return go;
	}

	protected static Transform Fab(string name, params Type[] scripts) =>
		Host.Prefab(name, "Untagged", new[] { typeof(Collider), typeof(AudioSource), typeof(Renderer) }.Concat(scripts).ToArray()).transform;

	protected static GameObject Player() => Make("Engine", "Player");
	protected static dynamic Script(GameObject go, Type type) => go.GetComponent(type);
	protected static T Get<T>(GameObject go) where T : Component => go.GetComponent<T>();
	protected static int Count(string name) => Scene.Live().Count(g => g.name == name);
	protected static GameObject[] Tagged(string tag) => GameObject.FindGameObjectsWithTag(tag);
	protected static Vector3 V(float x, float y, float z) => new Vector3(x, y, z);
	protected static void Step(int frames = 1) => Host.Step(frames);
	protected static void Run(float seconds) => Host.Run(seconds);
	protected static void Touch(GameObject a, GameObject b) => Host.Contact(a, b);

	protected static void Near(Vector3 expected, Vector3 actual, float within = 0.01f) =>
		Assert.True((expected - actual).magnitude < within, $"expected {expected}, got {actual}");
}
