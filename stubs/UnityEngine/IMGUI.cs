// Stand-in for the engine's immediate-mode GUI: nothing is drawn. GUILayout.Button answers true,
// once, for a label the host has pressed (GUILayout.Press), so the debug panels can be driven;
// TextField takes text the host typed (GUILayout.Type); labels are kept for reading back.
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
		public static void Label(Rect position, string text) => GUILayout.Shown.Add(text);
		public static void Label(Rect position, string text, GUIStyle style) => GUILayout.Shown.Add(text);
	}

	public static class GUILayout
	{
		static readonly List<string> pressed = new List<string>();
		static readonly Queue<string> typed = new Queue<string>();
		/// <summary>The labels and buttons shown in the last frame.</summary>
		public static readonly List<string> Shown = new List<string>();
		/// <summary>Host: the button with this label is pressed at the next OnGUI that shows it.</summary>
		public static void Press(string label) => pressed.Add(label);
		/// <summary>Host: the next TextField shown takes this text.</summary>
		public static void Type(string text) => typed.Enqueue(text);
		internal static void EndFrame() { }

		public static GUILayoutOption Width(float width) => new GUILayoutOption();
		public static GUILayoutOption Height(float height) => new GUILayoutOption();
		public static void BeginVertical(params GUILayoutOption[] options) => Shown.Clear();
		public static void EndVertical() { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void Label(string text, params GUILayoutOption[] options) => Shown.Add(text);
		public static bool Button(string text, params GUILayoutOption[] options)
		{
			Shown.Add(text);
			return pressed.Remove(text);
		}
		public static string TextField(string text, params GUILayoutOption[] options) => TextField(text, -1, options);
		public static string TextField(string text, int maxLength, params GUILayoutOption[] options) => typed.Count > 0 ? typed.Dequeue() : text;
	}
}
