// The host's side of the stand-in (not engine API): what the engine's player and its level files do
// for the scripts. The host builds objects, steps frames, presses keys, clicks and delivers contacts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		public record Control(string Kind, Rect Rect, string Text, Texture Image);

		// What the last GUI pass drew.
		public static readonly List<Control> Drawn = new List<Control>();
		public static readonly List<int> LevelsLoaded = new List<int>();
		public static readonly List<string> Opened = new List<string>(), Screenshots = new List<string>();
		public static readonly List<Exception> Errors = new List<Exception>();
		// Builds the level of the given number after a LoadLevel.
		public static Action<int> BuildLevel;

		public static void Reset(int level = 0, int width = 1024, int height = 768)
		{
			foreach (GameObject go in Scene.objects) go.destroyed = true;
			Scene.objects.Clear();
			Scene.behaviours.Clear();
			Scene.pending.Clear();
			Scene.coroutines.Clear();
			Scene.destroyQueue.Clear();
			Scene.time = Scene.realtime = Scene.frameCount = 0;
			Scene.levelToLoad = null;
			Scene.click = null;
			Input.pressed.Clear();
			Input.axes.Clear();
			PlayerPrefs.values.Clear();
			Drawn.Clear();
			LevelsLoaded.Clear();
			Opened.Clear();
			Screenshots.Clear();
			Errors.Clear();
			BuildLevel = null;
			Time.timeScale = 1;
			Application.loadedLevel = level;
			Physics.gravity = new Vector3(0, -9.81f, 0);
			RenderSettings.fog = false;
			Screen.width = width;
			Screen.height = height;
		}

		// Scripts added here wake at the start of the next frame, after the host has set their fields.
		public static GameObject Make(string name, string tag = "Untagged", params Type[] components) =>
			Build(new GameObject(name), tag, components);

		// An object that Find and the frame loop do not see, for Instantiate to copy.
		public static GameObject Prefab(string name, string tag = "Untagged", params Type[] components) =>
			Build(new GameObject(name, true), tag, components);

		static GameObject Build(GameObject go, string tag, Type[] components)
		{
			go.tag = tag;
			foreach (Type t in components) go.AddComponent(t);
			return go;
		}

		public static void Step(int frames = 1, float seconds = 0.02f)
		{
			for (int i = 0; i < frames; i++) Scene.Frame(seconds);
		}

		public static void Run(float seconds, float step = 0.02f) => Step((int)Math.Round(seconds / step), step);

		public static void Press(KeyCode key) => Input.pressed.Add(key);
		public static void SetAxis(string name, float value) => Input.axes[name] = value;

		// A click at a point, taken by the next GUI pass.
		public static void Click(float x, float y) => Scene.click = new Vector2(x, y);

		// A click on the middle of the control with this text in the last GUI pass.
		public static void Click(string text)
		{
			Rect r = Drawn.Last(c => c.Text == text).Rect;
			Click(r.x + r.width / 2, r.y + r.height / 2);
		}

		public static bool Shows(string text) => Drawn.Any(c => c.Text != null && c.Text.Contains(text));

		// Two colliders meet: trigger messages when either is a trigger, else collision messages.
		public static void Contact(GameObject a, GameObject b) => Deliver(a, b, "Enter");
		public static void Leave(GameObject a, GameObject b) => Deliver(a, b, "Exit");

		static void Deliver(GameObject a, GameObject b, string phase)
		{
			if (a.collider?.isTrigger == true || b.collider?.isTrigger == true)
			{
				Scene.Send(a, "OnTrigger" + phase, b.collider);
				Scene.Send(b, "OnTrigger" + phase, a.collider);
			}
			else
			{
				Scene.Send(a, "OnCollision" + phase, new Collision { gameObject = b });
				Scene.Send(b, "OnCollision" + phase, new Collision { gameObject = a });
			}
		}

		public static void ControllerHit(GameObject controller, GameObject other, Vector3 moveDirection) =>
			Scene.Send(controller, "OnControllerColliderHit", new ControllerColliderHit { collider = other.collider, moveDirection = moveDirection });

		public static void MouseDown(GameObject go) => Scene.Send(go, "OnMouseDown", null);
	}
}
