// The console host: starts a scene of the table (Title01 or the one named on the command line), reads the
// player's commands from standard input, one a line, and after each runs 90 frames and prints the screen.
//   click N             centre of button N of the last OnGUI pass
//   tap X Y             a click at a GUI point (origin top left)
//   drag X1 Y1 X2 Y2    press, move and release over 10 frames
//   key NAME            a KeyCode name (Return, Escape, UpArrow, Z ...): down one frame, up the next
//   type TEXT           typed into the focused text field (appended; "\n" in TEXT is a line feed = Enter, "\b" Backspace)
//   wait N              run N frames instead of 90
//   show                print the screen again (no frames run)
//   quit                end (so does the end of input, or the game calling Application.Quit)
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

static class Program
{
	const int FramesPerCommand = 90;

	static int Main(string[] args)
	{
		Console.OutputEncoding = Encoding.UTF8;
		Console.InputEncoding = Encoding.UTF8;
		string scene = args.Length > 0 ? args[0] : "Title01";
		Stage.Reset();
		Stage.EchoWarnings = false;  // the log is printed with the screen
		if (!Scenes.Load(scene))
		{
			Console.WriteLine("unknown scene " + scene + "; the table has: " + string.Join(" ", Scenes.Names));
			return 1;
		}
		Stage.RunFrames(FramesPerCommand);
		Show();
		string line;
		while (!Stage.QuitRequested && (line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			Console.WriteLine("> " + line);
			if (line == "quit") break;
			if (line == "show") { Show(); continue; }
			int frames = FramesPerCommand;
			string error = Command(line, ref frames);
			if (error != null) { Console.WriteLine(error); continue; }
			Stage.RunFrames(frames);
			Show();
		}
		return 0;
	}

	// Queues the command's input; returns an error text for a wrong command.
	static string Command(string line, ref int frames)
	{
		int space = line.IndexOf(' ');
		string verb = space < 0 ? line : line.Substring(0, space);
		string rest = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
		float[] n = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries)
			.Select(s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray();
		switch (verb)
		{
			case "click":
				if (n.Length != 1 || n[0] != Math.Floor(n[0]) || n[0] < 0 || n[0] >= Stage.Buttons.Count)
					return "no button " + rest + " (there are " + Stage.Buttons.Count + ")";
				Stage.ClickButton((int)n[0]);
				return null;
			case "tap":
				if (n.Length != 2 || n.Any(float.IsNaN)) return "usage: tap X Y";
				Stage.Tap(n[0], n[1]);
				return null;
			case "drag":
				if (n.Length != 4 || n.Any(float.IsNaN)) return "usage: drag X1 Y1 X2 Y2";
				Stage.Drag(n[0], n[1], n[2], n[3]);
				return null;
			case "key":
				return Stage.Key(rest) ? null : "unknown key " + rest;
			case "type":
				Stage.Type(rest.Replace("\\n", "\n").Replace("\\b", "\b"));
				return null;
			case "wait":
				if (n.Length != 1 || n[0] < 0 || n[0] != Math.Floor(n[0])) return "usage: wait N";
				frames = (int)n[0];
				return null;
			default:
				return "commands: click N | tap X Y | drag X1 Y1 X2 Y2 | key NAME | type TEXT | wait N | show | quit";
		}
	}

	// Scene, texts (top of the screen first), buttons, text fields, labels, and the log since the last time.
	static void Show()
	{
		Console.WriteLine("== " + Stage.Scene + " (frame " + Stage.Frame + ")");
		foreach (Stage.TextItem t in Stage.Texts().OrderByDescending(t => t.Offset.y).ThenBy(t => t.Offset.x))
			Console.WriteLine("  " + t.Name + " (" + Num(t.Offset.x) + ", " + Num(t.Offset.y) + "): " + Flat(t.Text));
		var buttons = Stage.Buttons;
		for (int i = 0; i < buttons.Count; i++)
			Console.WriteLine("  [" + i + "] " + Box(buttons[i].Rect) + (buttons[i].Kind == "RepeatButton" ? " (repeat)" : "")
				+ (buttons[i].Text.Length > 0 ? " " + Flat(buttons[i].Text) : ""));
		foreach (GUI.Item f in Stage.TextFields)
			Console.WriteLine("  field " + Box(f.Rect) + " \"" + Flat(f.Text) + "\"" + (GUI.GetNameOfFocusedControl() == f.Name ? " (focused)" : ""));
		foreach (GUI.Item l in Stage.Labels)
			Console.WriteLine("  label " + Box(l.Rect) + " " + Flat(l.Text));
		foreach (string entry in Stage.DrainLog())
			Console.WriteLine("  " + entry);
	}

	static string Box(Rect r) { return "(" + Num(r.x) + "," + Num(r.y) + " " + Num(r.width) + "x" + Num(r.height) + ")"; }
	static string Num(float v) { return v.ToString("0.##", CultureInfo.InvariantCulture); }
	static string Flat(string s) { return s.Replace("\r", "").Replace("\n", "\\n"); }
}
