// Stand-in for the Unity engine's immediate-mode GUI. Nothing is rendered: each control drawn is
// recorded (kind, rect, text) for the player, which shows the screen as text and hands in the
// clicks and the typing of a frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public struct Control
		{
			public string kind;
			public Rect rect;
			public string text;
		}

		/// <summary>The controls drawn since the player last cleared the list, in their order.</summary>
		public static readonly List<Control> drawn = new List<Control>();

		/// <summary>The pending click point; the first button under it takes it.</summary>
		public static Vector2? click;

		/// <summary>Text typed this frame, by the text field's number (1 for the first drawn).</summary>
		public static readonly Dictionary<int, string> typed = new Dictionary<int, string>();

		public static void Box (Rect position, string text)
		{
			Draw("box", position, text);
		}

		public static void Label (Rect position, string text)
		{
			Draw("label", position, text);
		}

		public static void Label (Rect position, string text, GUIStyle style)
		{
			Draw("label", position, text);
		}

		public static bool Button (Rect position, string text)
		{
			Draw("button", position, text);
			if (click == null || !Inside(position, click.Value))
				return false;
			click = null;
			return true;
		}

		public static string TextField (Rect position, string text, GUIStyle style)
		{
			int number = drawn.FindAll(control => control.kind == "field").Count + 1;
			string typedText;
			if (typed.TryGetValue(number, out typedText)) {
				typed.Remove(number);
				text = typedText;
			}
			Draw("field", position, text);
			return text;
		}

		static bool Inside (Rect rect, Vector2 point)
		{
			return point.x >= rect.x && point.x < rect.x + rect.width && point.y >= rect.y && point.y < rect.y + rect.height;
		}

		static void Draw (string kind, Rect rect, string text)
		{
			drawn.Add(new Control { kind = kind, rect = rect, text = text });
		}
	}
}
