// Stand-in of the engine's API (not the engine): time, input, application, settings, physics and GUI.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time => (float)Scene.time;
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode { C, Escape }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		/// <summary>
		/// Returns exactly the value the host stored, or 0, without the smoothing that Unity
		/// applies to keyboard axes.
		/// </summary>
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static int targetFrameRate { get; set; } = -1;

		public static void LoadLevel(int index)
		{
			Host.LevelsLoaded.Add(index);
			Scene.levelToLoad = index;
		}

		public static void OpenURL(string url) => Host.Opened.Add(url);
		public static void CaptureScreenshot(string filename) => Host.Screenshots.Add(filename);
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static bool HasKey(string key) => values.ContainsKey(key);
		public static void SetInt(string key, int value) => values[key] = value;
		public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static void SetFloat(string key, float value) => values[key] = value;
		public static float GetFloat(string key) => values.TryGetValue(key, out object v) && v is float f ? f : 0;
	}

	public static class RenderSettings
	{
		public static Color ambientLight = new Color(0.2f, 0.2f, 0.2f, 1), fogColor = Color.white;
		public static bool fog;
		public static float fogDensity = 0.01f;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			bool found = false;
			foreach (GameObject go in Scene.Live())
				foreach (Collider c in go.components.OfType<Collider>())
					if (c.Raycast(ray, out RaycastHit hit, maxDistance) && (!found || hit.distance < hitInfo.distance))
					{
						hitInfo = hit;
						found = true;
					}
			return found;
		}
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1024;
		public static int height { get; internal set; } = 768;
	}

	public class GUIContent
	{
		public string text;
		public GUIContent(string text) { this.text = text; }
	}

	public class RectOffset
	{
		public int left, right, top, bottom;
	}

	public class GUIStyleState
	{
		public Color textColor;
		public Texture2D background;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), onHover = new GUIStyleState();
		public RectOffset padding = new RectOffset();
	}

	// Immediate mode: each call is recorded for the host; a host click inside a control's rect is
	// taken by the first control that it falls in during the next GUI pass.
	public static class GUI
	{
		public static int depth;

		static bool Clicked(Rect position)
		{
			if (Scene.click is Vector2 p && position.Contains(p))
			{
				Scene.click = null;
				return true;
			}
			return false;
		}

		public static void Box(Rect position, string text) => Host.Drawn.Add(new Host.Control("Box", position, text, null));
		public static void Box(Rect position, Texture image) => Host.Drawn.Add(new Host.Control("Box", position, null, image));
		public static void DrawTexture(Rect position, Texture image) => Host.Drawn.Add(new Host.Control("Texture", position, null, image));

		public static bool Button(Rect position, string text)
		{
			Host.Drawn.Add(new Host.Control("Button", position, text, null));
			return Clicked(position);
		}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			Host.Drawn.Add(new Host.Control("Slider", position, value.ToString(), null));
			Vector2? p = Scene.click;
			return Clicked(position) ? leftValue + (p.Value.x - position.x) / position.width * (rightValue - leftValue) : value;
		}
	}
}
