// Stand-in for Unity's API (not Unity itself): immediate-mode GUI controls. Nothing is drawn: every call
// is recorded for the host (Stage.Buttons/Labels/TextFields), and the input of the frame decides the result.
// - Button: true in the frame the mouse is released inside its rect, when it was also pressed inside it
//   (a click presses and releases in one frame). When buttons overlap, the first one drawn takes the click.
// - RepeatButton: true in every frame the mouse is held inside its rect after a press inside it.
// - TextField: a press inside it gives it keyboard focus; text typed by the host (Stage.Type) is appended ('\b' deletes the last character, as Backspace)
//   to the value of the focused field in the next pass (cut to maxLength). If the focus is on no text field,
//   the first field drawn takes the focus and the text.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		// One control as drawn in a pass. Kind: "Button", "RepeatButton", "Label" or "TextField".
		public sealed class Item
		{
			public string Kind;
			public Rect Rect;
			public string Text;
			public string Name;   // the name given by SetNextControlName, if any
			public override string ToString() { return Kind + " " + Rect + (string.IsNullOrEmpty(Text) ? "" : " \"" + Text + "\""); }
		}

		internal static List<Item> pass = new List<Item>();
		internal static List<Item> lastPass = new List<Item>();
		internal static string nextName;
		internal static string focused = string.Empty;
		internal static bool clickUsed;
		internal static bool typedUsed;
		internal static HashSet<string> fieldNames = new HashSet<string>();
		internal static HashSet<string> lastFieldNames = new HashSet<string>();

		internal static void ResetAll()
		{
			pass = new List<Item>();
			lastPass = new List<Item>();
			nextName = null;
			focused = string.Empty;
			clickUsed = false;
			typedUsed = false;
			fieldNames = new HashSet<string>();
			lastFieldNames = new HashSet<string>();
		}

		internal static void BeginPass()
		{
			pass = new List<Item>();
			fieldNames = new HashSet<string>();
			nextName = null;
			clickUsed = false;
			typedUsed = false;
		}

		internal static void EndPass()
		{
			lastPass = pass;
			lastFieldNames = fieldNames;
			nextName = null;
		}

		static Item Record(string kind, Rect rect, string text)
		{
			Item item = new Item { Kind = kind, Rect = rect, Text = text ?? string.Empty, Name = nextName };
			nextName = null;
			pass.Add(item);
			return item;
		}

		public static bool Button(Rect position, string text, GUIStyle style) { return Button(position, text); }
		public static bool Button(Rect position, string text)
		{
			Record("Button", position, text);
			FrameInput f = Stage.input;
			if (!f.up || clickUsed) return false;
			if (!position.Contains(Stage.pressPoint) || !position.Contains(Stage.mousePoint)) return false;
			clickUsed = true;
			return true;
		}

		public static bool RepeatButton(Rect position, string text, GUIStyle style) { return RepeatButton(position, text); }
		public static bool RepeatButton(Rect position, string text)
		{
			Record("RepeatButton", position, text);
			return Stage.input.held && position.Contains(Stage.pressPoint) && position.Contains(Stage.mousePoint);
		}

		public static void Label(Rect position, string text, GUIStyle style) { Record("Label", position, text); }
		public static void Label(Rect position, string text) { Record("Label", position, text); }

		public static string TextField(Rect position, string text) { return TextField(position, text, -1, null); }
		public static string TextField(Rect position, string text, int maxLength) { return TextField(position, text, maxLength, null); }
		public static string TextField(Rect position, string text, int maxLength, GUIStyle style)
		{
			string name = nextName ?? ("TextField#" + pass.Count);
			nextName = name;
			text = text ?? string.Empty;
			FrameInput f = Stage.input;
			if (f.down && position.Contains(Stage.mousePoint)) focused = name;
			if (f.typed != null && !typedUsed)
			{
				bool focusOnField = fieldNames.Contains(focused) || lastFieldNames.Contains(focused);
				if (focused == name || !focusOnField)
				{
					focused = name;
					foreach (char c in f.typed) text = c == '\b' ? text.Substring(0, System.Math.Max(0, text.Length - 1)) : text + c;
					if (maxLength >= 0 && text.Length > maxLength) text = text.Substring(0, maxLength);
					typedUsed = true;
				}
			}
			fieldNames.Add(name);
			Record("TextField", position, text);
			return text;
		}

		public static void SetNextControlName(string name) { nextName = name; }
		public static void FocusControl(string name) { focused = name ?? string.Empty; }
		public static string GetNameOfFocusedControl() { return focused.StartsWith("TextField#") ? string.Empty : focused; }
	}
}
