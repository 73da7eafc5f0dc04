// Stand-in for the Unity engine: immediate-mode GUI. Each control of the frame is recorded with its
// rect, style name and text; a press from the host hits the first button that holds its point.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor { MiddleCenter }

	public class RectOffset {
		public int top;
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public string name = "";
		public int fontSize;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();
		public RectOffset padding = new RectOffset();
	}

	public class GUIControl {
		public string kind, text;
		public Rect rect;
		public GUIStyle style;
	}

	public static class GUI {
		public static int depth;
		// Drawn in the last frame, in order.
		public static List<GUIControl> drawn = new List<GUIControl>();
		// The host's input: the point pressed (null when none), whether the press began this frame,
		// and text typed into the focused field.
		public static Vector2? press;
		public static bool pressBegan;
		public static string typed;
		static bool events, pressTaken;
		static string nextName, focused;

		// The events pass takes the input; the drawing pass after it records what is drawn.
		internal static void BeginFrame (bool eventsPass) {
			drawn = new List<GUIControl>();
			events = eventsPass;
			pressTaken = false;
		}
		internal static void Draw (string kind, Rect rect, string text, GUIStyle style) {
			drawn.Add(new GUIControl { kind = kind, rect = rect, text = text, style = style });
		}
		static bool Hit (Rect rect) {
			if (!events || press == null || pressTaken || !rect.Contains(press.Value)) { return false; }
			pressTaken = true;
			return true;
		}

		public static void Box (Rect position, string text, GUIStyle style) { Draw("Box", position, text, style); }
		public static void Label (Rect position, string text, GUIStyle style) { Draw("Label", position, text, style); }
		// True in the frame the press begins on it.
		public static bool Button (Rect position, string text, GUIStyle style) {
			Draw("Button", position, text, style);
			return Hit(position) && pressBegan;
		}
		// True in every frame while it is held.
		public static bool RepeatButton (Rect position, string text, GUIStyle style) {
			Draw("RepeatButton", position, text, style);
			return Hit(position);
		}
		public static void SetNextControlName (string name) { nextName = name; }
		public static void FocusControl (string name) { focused = name; }

		// The text field named last takes the typed text while it has the focus.
		internal static string TextField (Rect position, string text, int maxLength, GUIStyle style) {
			if (events && nextName != null && nextName == focused && typed != null) {
				text += typed;
				typed = null;
				if (text.Length > maxLength) { text = text.Substring(0, maxLength); }
			}
			nextName = null;
			Draw("TextField", position, text, style);
			return text;
		}
	}

	public static class GUILayout {
		static Rect area;
		public static void BeginArea (Rect screenRect) { area = screenRect; }
		public static void EndArea () {}
		public static string TextField (string text, int maxLength, GUIStyle style) {
			return GUI.TextField(new Rect(area.x, area.y, area.width, style.fontSize + 10), text, maxLength, style);
		}
	}
}
