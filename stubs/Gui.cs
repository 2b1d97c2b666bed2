// Stand-in for the Unity engine's immediate-mode GUI. Nothing is drawn: each call adds one line
// to Player.screen (kind, style or texture name, quoted text, rect in whole pixels, top-left
// origin), and a button returns true in the frame in which the finger is lifted inside it.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum FontStyle { Normal }

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
		public FontStyle fontStyle;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		internal static List<string> lines = new List<string>();
		static readonly Stack<Vector2> groups = new Stack<Vector2>();
		static bool tapTaken;

		internal static void Begin()
		{
			lines = new List<string>();
			groups.Clear();
			groups.Push(Vector2.zero);
			tapTaken = !Input.GetMouseButtonUp(0);
		}

		static Rect Add(string kind, string name, string text, Rect r)
		{
			r.x += groups.Peek().x;
			r.y += groups.Peek().y;
			lines.Add(kind + " " + (name ?? "none") + " \"" + text + "\" [" + (int)r.x + " " + (int)r.y + " " + (int)r.width + " " + (int)r.height + "]");
			return r;
		}

		public static bool Button(Rect position, string text) { return Button(position, text, new GUIStyle { name = "button" }); }

		/// <summary>The first button that holds the lifted finger takes the tap.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Rect r = Add("button", style.name, text, position);
			Vector3 finger = Input.mousePosition;
			if (tapTaken || !r.Contains(new Vector2(finger.x, Screen.height - finger.y)))
				return false;
			tapTaken = true;
			return true;
		}

		public static void Label(Rect position, string text, GUIStyle style) { Add("label", style.name, text, position); }

		public static string TextField(Rect position, string text, GUIStyle style)
		{
			Add("textfield", style.name, text, position);
			return text;
		}

		public static void DrawTexture(Rect position, Texture image) { Add("texture", image ? image.name : null, "", position); }

		/// <summary>Rects inside the group are offset by its corner.</summary>
		public static void BeginGroup(Rect position)
		{
			Rect r = Add("group", null, "", position);
			groups.Push(new Vector2(r.x, r.y));
		}

		public static void EndGroup() { groups.Pop(); }
	}
}
