// Stand-in for the game engine's immediate-mode GUI, input, screen and saved values (UnityEngine is
// not available here). GUI records what each frame drew in screen coordinates; the host clicks and
// types through it, sets touches and keys through Input, and reads PlayerPrefs.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class GUIStyle
	{
		public TextAnchor alignment;
	}

	public class GUISkin
	{
		public Font font;
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI
	{
		/// <summary>Stand-in only: one thing drawn, with the rect in screen coordinates.</summary>
		public class Drawn
		{
			public string kind, text, image, font;
			public Rect rect;
			public Color color;
			public TextAnchor alignment;
			public override string ToString() =>
				$"{kind} {rect}{(text != null ? " \"" + text + "\"" : "")}{(image != null ? " [" + image + "]" : "")}";
		}

		public static Color color = Color.white;
		public static GUISkin skin = new GUISkin();
		/// <summary>What the last frame drew, in order.</summary>
		public static List<Drawn> drawn = new List<Drawn>();
		static List<Drawn> drawing = new List<Drawn>();
		static readonly Stack<Vector2> groups = new Stack<Vector2>();
		static Vector2? click;
		static string typed = "";

		/// <summary>Stand-in only: a click at this screen point (from the top left) during the next frame.</summary>
		public static void Click(float x, float y) => click = new Vector2(x, y);

		/// <summary>Stand-in only: text typed into the next text field drawn.</summary>
		public static void Type(string text) => typed += text;

		internal static void Clear()
		{
			drawn = new List<Drawn>();
			click = null;
			typed = "";
		}

		internal static void BeginFrame() => drawing = new List<Drawn>();

		/// <summary>Each script's OnGUI starts from a fresh skin, white, with no group.</summary>
		internal static void BeginCall()
		{
			color = Color.white;
			skin = new GUISkin();
			groups.Clear();
		}

		internal static void EndFrame()
		{
			drawn = drawing;
			click = null;
		}

		static Rect Place(Rect r)
		{
			Vector2 offset = groups.Count > 0 ? groups.Peek() : new Vector2(0, 0);
			return new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height);
		}

		static Rect Record(string kind, Rect position, string text, Texture image)
		{
			Rect r = Place(position);
			drawing.Add(new Drawn { kind = kind, rect = r, text = text, image = image?.name, color = color, font = skin.font?.name, alignment = skin.label.alignment });
			return r;
		}

		static bool Clicked(Rect r)
		{
			if (click is Vector2 p && r.Contains(p)) { click = null; return true; }
			return false;
		}

		public static void Label(Rect position, string text) => Record("Label", position, text, null);
		public static void Box(Rect position, string text) => Record("Box", position, text, null);
		public static void DrawTexture(Rect position, Texture image) => Record("DrawTexture", position, null, image);
		public static bool Button(Rect position, string text) => Clicked(Record("Button", position, text, null));
		public static bool Button(Rect position, Texture image) => Clicked(Record("Button", position, null, image));

		/// <summary>Returns the text with what the host typed added, cut to maxLength.</summary>
		public static string TextField(Rect position, string text, int maxLength)
		{
			text += typed;
			typed = "";
			if (text.Length > maxLength) text = text.Substring(0, maxLength);
			Record("TextField", position, text, null);
			return text;
		}

		public static void BeginGroup(Rect position)
		{
			Rect r = Place(position);
			groups.Push(new Vector2(r.x, r.y));
		}

		public static void EndGroup() => groups.Pop();
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum KeyCode { None, Space, S }

	public static class Input
	{
		static readonly List<Touch> touches = new List<Touch>();
		static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) => touches[index];
		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);

		/// <summary>Stand-in only: puts a finger down at a screen point (from the bottom left), or moves it.</summary>
		public static void SetTouch(int fingerId, float x, float y)
		{
			int i = touches.FindIndex(t => t.fingerId == fingerId);
			var touch = new Touch { fingerId = fingerId, position = new Vector2(x, y), phase = TouchPhase.Began };
			if (i < 0) touches.Add(touch);
			else { touch.phase = TouchPhase.Moved; touches[i] = touch; }
		}

		/// <summary>Stand-in only: lifts the finger during the next frame.</summary>
		public static void EndTouch(int fingerId)
		{
			int i = touches.FindIndex(t => t.fingerId == fingerId);
			if (i >= 0) touches[i] = new Touch { fingerId = fingerId, position = touches[i].position, phase = TouchPhase.Ended };
		}

		/// <summary>Stand-in only: the key goes down during the next frame.</summary>
		public static void PressKey(KeyCode key) => keysDown.Add(key);

		internal static void Clear() { touches.Clear(); keysDown.Clear(); }

		internal static void EndFrame()
		{
			touches.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
			for (int i = 0; i < touches.Count; i++) touches[i] = new Touch { fingerId = touches[i].fingerId, position = touches[i].position, phase = TouchPhase.Stationary };
			keysDown.Clear();
		}
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
	}

	/// <summary>Saved values in memory; a float, an int and a string under one key are kept apart.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

		public static void SetFloat(string key, float value) => floats[key] = value;
		public static float GetFloat(string key) => floats.TryGetValue(key, out float v) ? v : 0;
		public static int GetInt(string key) => ints.TryGetValue(key, out int v) ? v : 0;
		public static void SetString(string key, string value) => strings[key] = value;
		public static string GetString(string key) => strings.TryGetValue(key, out string v) ? v : "";
		public static void DeleteAll() { floats.Clear(); ints.Clear(); strings.Clear(); }
	}
}
