// Stand-in for the Unity engine's immediate-mode GUI (GUI, GUISkin, GUIStyle, GUIStyleState, GUIUtility):
// it records what is drawn, on screen, for the host, and hit-tests the host's click against buttons.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		internal class Drawn
		{
			internal string kind, text;
			internal Rect rect;
		}

		private static readonly GUISkin defaultSkin = new GUISkin();
		internal static List<Drawn> drawn = new List<Drawn>();
		internal static readonly Stack<Vector2> groups = new Stack<Vector2>();
		internal static Vector2? click;
		internal static int clickButton = -1, buttons;
		internal static bool clickTaken;

		/// <summary>
		/// Unity lets scripts assign GUI.skin; this stub has no setter and hands back one fixed
		/// default skin.
		/// </summary>
		public static GUISkin skin { get { return defaultSkin; } }

		private static Rect Draw(string kind, Rect r, string text)
		{
			Vector2 o = groups.Count > 0 ? groups.Peek() : new Vector2(0, 0);
			Rect s = new Rect(r.x + o.x, r.y + o.y, r.width, r.height);
			drawn.Add(new Drawn { kind = kind, text = text, rect = s });
			return s;
		}

		public static void Label(Rect position, string text) { Draw("label", position, text); }
		public static void Box(Rect position, string text) { Draw("box", position, text); }
		public static void DrawTexture(Rect position, Texture image) { Draw("texture", position, image == null ? null : image.name); }

		public static bool Button(Rect position, string text)
		{
			Rect s = Draw("button", position, text);
			bool hit = clickButton >= 0 ? buttons++ == clickButton : click != null && s.Contains(click.Value);
			if (clickTaken || !hit) return false;
			clickTaken = true;
			return true;
		}

		public static void BeginGroup(Rect position)
		{
			Rect s = Draw("group", position, null);
			drawn.RemoveAt(drawn.Count - 1);
			groups.Push(new Vector2(s.x, s.y));
		}

		public static void EndGroup() { if (groups.Count > 0) groups.Pop(); }
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle(), button = new GUIStyle();
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
		public Font font;
		public int fontSize;
		public TextAnchor alignment;
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public static class GUIUtility
	{
		/// <summary>
		/// Does nothing in this stub, so recorded rects keep their unrotated place; Unity rotates
		/// the GUI matrix around the pivot.
		/// </summary>
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
	}

	public enum EventType { Repaint }

	// The one OnGUI pass a frame stands for Unity's repaint pass (it takes the click too).
	public class Event
	{
		public static readonly Event current = new Event();
		public EventType type { get { return EventType.Repaint; } }
	}
}
