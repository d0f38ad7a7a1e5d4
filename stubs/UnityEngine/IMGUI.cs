// Stand-in for the engine's immediate-mode GUI: nothing is drawn. GUILayout.Button answers true,
// once, for a label the host has pressed (GUILayout.Press), so the debug panels can be driven;
// the text fields, in the order a frame draws them, take the texts the host typed in a row
// (GUILayout.Type); the labels and buttons of the last frame are kept for reading back.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIContent
	{
		public string text, tooltip;
		public GUIContent() { }
		public GUIContent(string text) => this.text = text;
		public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
		public static GUIContent none => new GUIContent("");
	}
	public class GUIStyleState { public Color textColor; }
	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}
	public sealed class GUILayoutOption { }

	public static class GUI
	{
		public static void Label(Rect position, string text, GUIStyle style) => GUILayout.Label(text);
	}

	public static class GUILayout
	{
		static readonly List<string> pressed = new List<string>();
		static readonly List<string> typed = new List<string>(), drawn = new List<string>();
		static int field;
		/// <summary>The labels and buttons shown in the last frame.</summary>
		public static string[] Shown { get; private set; } = new string[0];
		/// <summary>Host: the button with this label is pressed at the next OnGUI that shows it.</summary>
		public static void Press(string label) => pressed.Add(label);
		/// <summary>Host: the next text field a frame draws after those typed before takes this text; null ends the row.</summary>
		public static void Type(string text) { if (text == null) typed.Clear(); else typed.Add(text); }
		internal static void EndFrame() { Shown = drawn.ToArray(); drawn.Clear(); field = 0; }

		public static GUILayoutOption Width(float width) => new GUILayoutOption();
		public static GUILayoutOption Height(float height) => new GUILayoutOption();
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void EndVertical() { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void Label(string text, params GUILayoutOption[] options) => drawn.Add(text);
		public static bool Button(string text, params GUILayoutOption[] options)
		{
			drawn.Add(text);
			return pressed.Remove(text);
		}
		public static string TextField(string text, int maxLength, params GUILayoutOption[] options) => field < typed.Count ? typed[field++] : text;
	}
}
