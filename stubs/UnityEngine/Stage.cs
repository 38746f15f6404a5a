// Stand-in for Unity's API (not Unity itself): the host side. Stage holds the scene's objects and scripts,
// runs the frame loop in place of the engine, takes the player's input and gives back what would be on the
// screen. The player (player/) and the tests drive the game only through it.
//
// Frame loop, one frame per step of RunFrames:
//   1. the next queued input becomes the frame's input (none queued: nothing pressed, pointer stays);
//   2. WWW requests made before this frame get their reply (waits for it: repeatable);
//   3. Start of every enabled script not started yet (Start may be a coroutine);
//   4. Update of every enabled script;
//   5. coroutines resume (after yield return null, or once the WWW/Coroutine they yielded is done);
//   6. OnGUI of every enabled script, once (the GUI calls are recorded: Buttons, Labels, TextFields);
//   7. sounds and the clock advance 1/60 s; a scene asked for by Application.LoadLevel is built.
// Scripts run in the order they were added. An exception in a script is caught at the call, written to the
// log ("[exception] ...") and kept in Errors, and the loop goes on, as Unity does (ThrowExceptions = true
// lets it through instead).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Stage
	{
		// ---- what the host reads -------------------------------------------------------------------------

		// A GUIText with text: its object's name, pixelOffset and text.
		public sealed class TextItem
		{
			public string Name;
			public Vector2 Offset;
			public string Text;
			public override string ToString() { return Name + " " + Offset + " " + Text; }
		}

		// The current scene (Application.loadedLevelName).
		public static string Scene { get; private set; } = string.Empty;

		// Frames run since Reset.
		public static int Frame { get; private set; }

		// Set by Application.Quit.
		public static bool QuitRequested { get; internal set; }

		// The last OnGUI pass: buttons (Button and RepeatButton, in drawing order), labels, text fields.
		public static List<GUI.Item> Buttons { get { return GUI.lastPass.Where(i => i.Kind == "Button" || i.Kind == "RepeatButton").ToList(); } }
		public static List<GUI.Item> Labels { get { return GUI.lastPass.Where(i => i.Kind == "Label").ToList(); } }
		public static List<GUI.Item> TextFields { get { return GUI.lastPass.Where(i => i.Kind == "TextField").ToList(); } }

		// Every enabled GUIText with non-empty text, in the order the objects were made.
		public static List<TextItem> Texts()
		{
			List<TextItem> list = new List<TextItem>();
			foreach (GameObject go in objects)
				foreach (Component c in go.components)
					if (c is GUIText t && t.enabled && t.text.Length > 0)
						list.Add(new TextItem { Name = go.name, Offset = t.pixelOffset, Text = t.text });
			return list;
		}

		// The log: "[sound] clip", "[url] address", "[quit]", "[log] print/Debug.Log text", "[exception] ...",
		// "SendMessage X has no receiver! (object)", "SendMessage X wrong argument: ...", scene messages.
		public static IReadOnlyList<string> LogLines { get { return log; } }

		// Returns the log lines written since the last drain, and forgets them.
		public static List<string> DrainLog()
		{
			List<string> lines = new List<string>(log);
			log.Clear();
			return lines;
		}

		// Exceptions thrown by scripts since Reset.
		public static readonly List<Exception> Errors = new List<Exception>();

		// Let script exceptions through instead of catching them.
		public static bool ThrowExceptions { get; set; }

		// Copy SendMessage warnings and exceptions to stderr too (as Unity's console would show them).
		public static bool EchoWarnings { get; set; } = true;

		// ---- scenes ------------------------------------------------------------------------------------

		// Gives the builder of a scene (it adds the scene's scripts to named objects, see AddScript), or null
		// when there is no scene of that name. Reset keeps it.
		public static Func<string, Action> SceneLoader { get; set; }

		// Builds the scene now: every object not kept by DontDestroyOnLoad goes, the builder adds the scene's
		// scripts, and their Awake runs; Start runs in the next frame. False (and a log line) for an unknown
		// scene, which changes nothing. Without a SceneLoader the scene is empty.
		public static bool Load(string scene)
		{
			pendingLevel = null;
			Action build = SceneLoader == null ? (() => { }) : SceneLoader(scene);
			if (build == null)
			{
				Log("Level '" + scene + "' couldn't be loaded because it is not in the scene table");
				return false;
			}
			foreach (GameObject go in objects.ToList())
				if (!go.kept) DestroyGameObject(go);
			GUI.focused = string.Empty;
			Scene = scene;
			building = true;
			try { build(); }
			finally { building = false; }
			foreach (MonoBehaviour s in scripts.ToList()) Awake(s);
			return true;
		}

		// For scene builders: adds the script class to the named object (found or created).
		public static MonoBehaviour AddScript(string objectName, System.Type scriptType)
		{
			return (MonoBehaviour)Find(objectName).AddComponent(scriptType);
		}

		// ---- running -----------------------------------------------------------------------------------

		// Runs n frames (see the top of this file).
		public static void RunFrames(int n)
		{
			for (int i = 0; i < n; i++) RunFrame();
		}

		// Clears everything: objects (kept ones too), scripts, coroutines, clock, input, GUI state, log,
		// errors, Random seed (0). SceneLoader, ThrowExceptions, EchoWarnings and the Resources placeholders
		// stay (assets live as long as the process; game statics may hold them, e.g. KDB's clips).
		public static void Reset()
		{
			foreach (GameObject go in objects.ToList()) DestroyGameObject(go);
			objects.Clear();
			byName.Clear();
			scripts.Clear();
			coroutines.Clear();
			requests.Clear();
			queue.Clear();
			axes.Clear();
			log.Clear();
			Errors.Clear();
			input = new FrameInput();
			mousePoint = new Vector2(0f, 0f);
			pressPoint = new Vector2(-1f, -1f);
			pendingLevel = null;
			Scene = string.Empty;
			Frame = 0;
			scaledTime = 0;
			realTime = 0;
			QuitRequested = false;
			building = false;
			GUI.ResetAll();
			Event.current = new Event();
			Random.seed = 0;
			Time.timeScale = 1f;
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
			Application.targetFrameRate = -1;
			QualitySettings.vSyncCount = 1;
		}

		// ---- input (queued; each queued frame of input is used by one frame of RunFrames) -----------------

		// A click at a GUI point: pressed and released in one frame (GetMouseButtonDown, GetMouseButton and
		// GetMouseButtonUp all true, a GUI.Button there returns true); the finger touches (Began) in that frame
		// and leaves (Ended) in the next.
		public static void Click(float x, float y)
		{
			Vector2 p = new Vector2(x, y);
			queue.Enqueue(new FrameInput { point = p, down = true, held = true, up = true, touch = TouchPhase.Began });
			queue.Enqueue(new FrameInput { point = p, touch = TouchPhase.Ended });
		}

		// The same as Click.
		public static void Tap(float x, float y) { Click(x, y); }

		// Clicks the centre of button n (0-based) of the last OnGUI pass.
		public static void ClickButton(int n)
		{
			Rect r = Buttons[n].Rect;
			Click(r.x + r.width / 2f, r.y + r.height / 2f);
		}

		// A press at (x1, y1), moves in a straight line, and a release at (x2, y2), over `frames` frames
		// (at least 3): press (Began), moves (Moved, button held), release (Ended, GetMouseButtonUp).
		public static void Drag(float x1, float y1, float x2, float y2, int frames = 10)
		{
			if (frames < 3) frames = 3;
			queue.Enqueue(new FrameInput { point = new Vector2(x1, y1), down = true, held = true, touch = TouchPhase.Began });
			for (int i = 1; i <= frames - 2; i++)
			{
				float k = (float)i / (frames - 2);
				queue.Enqueue(new FrameInput { point = new Vector2(x1 + (x2 - x1) * k, y1 + (y2 - y1) * k), held = true, touch = TouchPhase.Moved });
			}
			queue.Enqueue(new FrameInput { point = new Vector2(x2, y2), up = true, touch = TouchPhase.Ended });
		}

		// A key pressed in one frame (GetKeyDown; a KeyDown Event in OnGUI), held for holdFrames frames
		// (GetKey), released in the frame after (GetKeyUp).
		public static void Key(KeyCode key, int holdFrames = 1)
		{
			if (holdFrames < 1) holdFrames = 1;
			for (int i = 0; i < holdFrames; i++)
			{
				FrameInput f = new FrameInput();
				if (i == 0) f.keysDown.Add(key);
				f.keysHeld.Add(key);
				queue.Enqueue(f);
			}
			FrameInput release = new FrameInput();
			release.keysUp.Add(key);
			queue.Enqueue(release);
		}

		// The same, by KeyCode name ("Return", "UpArrow", "Z" ...; case-insensitive). False for a wrong name.
		public static bool Key(string keyName, int holdFrames = 1)
		{
			KeyCode key;
			if (!Enum.TryParse(keyName, true, out key) || !Enum.IsDefined(typeof(KeyCode), key)) return false;
			Key(key, holdFrames);
			return true;
		}

		// Text typed into the focused GUI.TextField, in one frame: appended to the field's value (see GUI).
		// A line feed in the text is kept (the game's name fields read it as Enter).
		public static void Type(string text)
		{
			queue.Enqueue(new FrameInput { typed = text ?? string.Empty });
		}

		// Sets an input axis ("Horizontal", "Vertical", "Mouse ScrollWheel") until set again; 0 stops it.
		public static void Axis(string axisName, float value) { axes[axisName] = value; }

		// Frames of input still queued.
		public static int PendingInput { get { return queue.Count; } }

		// ---- internals used by the stand-in ------------------------------------------------------------

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<WWW> requests = new List<WWW>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly Queue<FrameInput> queue = new Queue<FrameInput>();
		static readonly List<string> log = new List<string>();
		internal static FrameInput input = new FrameInput();
		internal static Vector2 mousePoint;                          // GUI coordinates
		internal static Vector2 pressPoint = new Vector2(-1f, -1f);  // where the button went down last
		internal static string pendingLevel;
		internal static double scaledTime, realTime;
		static bool building;

		public static void Log(string line)
		{
			log.Add(line);
		}

		static void Warn(string line)
		{
			log.Add(line);
			if (EchoWarnings) Console.Error.WriteLine(line);
		}

		// name -> the first object of that name (GameObject.Find is called thousands of times a frame)
		static readonly Dictionary<string, GameObject> byName = new Dictionary<string, GameObject>();

		internal static void Register(GameObject go)
		{
			objects.Add(go);
			if (!byName.ContainsKey(go.name)) byName[go.name] = go;
		}

		// Keeps the name index right when an object is renamed or goes.
		internal static void Unindex(GameObject go, string name)
		{
			GameObject first;
			if (!byName.TryGetValue(name, out first) || first != (object)go) return;
			byName.Remove(name);
			foreach (GameObject other in objects)
				if (other != (object)go && other.name == name) { byName[name] = other; break; }
		}

		internal static void Renamed(GameObject go, string oldName)
		{
			if (go.isAsset || !objects.Contains(go)) return;
			Unindex(go, oldName);
			GameObject first;
			if (!byName.TryGetValue(go.name, out first) || objects.IndexOf(first) > objects.IndexOf(go)) byName[go.name] = go;
		}

		internal static GameObject Find(string name)
		{
			GameObject go;
			if (name != null && byName.TryGetValue(name, out go)) return go;
			return new GameObject(name);
		}

		internal static GameObject[] FindWithTag(string tag)
		{
			return objects.Where(go => go.tag == tag).ToArray();
		}

		internal static Component AddComponent(GameObject go, System.Type type)
		{
			if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
				throw new ArgumentException("AddComponent: " + type + " is not a component");
			Component c;
			try { c = (Component)Activator.CreateInstance(type, true); }
			catch (TargetInvocationException e)
			{
				Report(e.InnerException ?? e, type.Name + " constructor");
				return null;
			}
			c.m_gameObject = go;
			go.components.Add(c);
			if (c is MonoBehaviour s)
			{
				InitSerializedFields(s);
				FindMessages(s);
				if (!go.isAsset)
				{
					scripts.Add(s);
					if (!building) Awake(s);
				}
			}
			return c;
		}

		// Unity fills a script's public fields from the scene; here a null public field gets what Unity's
		// serializer would give when the scene set nothing: "" for a string, a new GUIStyle, an empty array.
		static void InitSerializedFields(MonoBehaviour s)
		{
			for (System.Type t = s.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute)) || f.GetValue(s) != null) continue;
					System.Type ft = f.FieldType;
					if (ft == typeof(string)) f.SetValue(s, string.Empty);
					else if (ft == typeof(GUIStyle)) f.SetValue(s, new GUIStyle());
					else if (ft.IsArray && ft.GetArrayRank() == 1 && !typeof(Object).IsAssignableFrom(ft.GetElementType()))
						f.SetValue(s, Array.CreateInstance(ft.GetElementType(), 0));
				}
			}
		}

		static MethodInfo Message(System.Type type, string name)
		{
			for (System.Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(name, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
				if (m != null) return m;
			}
			return null;
		}

		static void FindMessages(MonoBehaviour s)
		{
			System.Type t = s.GetType();
			s.awakeMethod = Message(t, "Awake");
			s.startMethod = Message(t, "Start");
			s.updateMethod = Message(t, "Update");
			s.onGuiMethod = Message(t, "OnGUI");
		}

		static void Awake(MonoBehaviour s)
		{
			if (s.awoken || s.destroyed) return;
			s.awoken = true;
			if (s.awakeMethod != null) Call(s, s.awakeMethod, null);
		}

		// Calls a script method; a script exception is reported (see Report) unless ThrowExceptions.
		static object Call(MonoBehaviour s, MethodInfo m, object[] args)
		{
			try { return m.Invoke(s, args); }
			catch (TargetInvocationException e)
			{
				Report(e.InnerException ?? e, s.GetType().Name + "." + m.Name);
				return null;
			}
		}

		static void Report(Exception e, string where)
		{
			if (ThrowExceptions) ExceptionDispatchInfo.Capture(e).Throw();
			Errors.Add(e);
			System.Diagnostics.StackFrame[] frames = new System.Diagnostics.StackTrace(e, true).GetFrames() ?? new System.Diagnostics.StackFrame[0];
			System.Diagnostics.StackFrame top = frames.FirstOrDefault(f => f.GetMethod() != null);
			System.Diagnostics.StackFrame script = frames.FirstOrDefault(f => f.GetMethod()?.DeclaringType?.Assembly is Assembly a && a != typeof(Stage).Assembly && a != typeof(object).Assembly);
			string at = top == null ? "" : " at " + Place(top);
			if (script != null && script != top) at += " from " + Place(script);
			Warn("[exception] " + where + ": " + e.GetType().Name + ": " + e.Message + at);
		}

		// "Class.Method (File.cs:line)"; a coroutine or lambda is named after the method that holds it.
		static string Place(System.Diagnostics.StackFrame f)
		{
			MethodBase m = f.GetMethod();
			System.Type t = m.DeclaringType;
			string method = m.Name;
			if (t != null && t.Name.StartsWith("<") && t.DeclaringType != null)
			{
				method = t.Name.Substring(1, Math.Max(0, t.Name.IndexOf('>') - 1));
				t = t.DeclaringType;
			}
			string file = f.GetFileName();
			return (t == null ? "" : t.Name + ".") + method + (file == null ? "" : " (" + System.IO.Path.GetFileName(file) + ":" + f.GetFileLineNumber() + ")");
		}

		// SendMessage: calls the method of that name on each script of the object, any access level, when it
		// takes no parameter, or one parameter of exactly the value's type (or a base of it; no conversions:
		// a short for an int parameter is a wrong argument). No receiver, or only wrong ones, is logged.
		internal static void Send(GameObject go, string methodName, bool hasValue, object value)
		{
			if (go == null) return;
			bool received = false;
			string wrong = null;
			foreach (MonoBehaviour s in go.components.OfType<MonoBehaviour>().ToList())
			{
				for (System.Type t = s.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					MethodInfo hit = null;
					foreach (MethodInfo m in Methods(t, methodName))
					{
						ParameterInfo[] ps = m.GetParameters();
						if (ps.Length == 0) { hit = m; break; }
						System.Type pt = ps[0].ParameterType;
						if (ps.Length == 1 && hasValue && (value == null ? !pt.IsValueType : pt.IsInstanceOfType(value))) { hit = m; break; }
						wrong = t.Name + "." + m.Name + "(" + string.Join(", ", ps.Select(p => p.ParameterType.Name)) + ") given "
							+ (hasValue ? (value == null ? "null" : value.GetType().Name) : "no argument");
					}
					if (hit == null) continue;
					received = true;
					Call(s, hit, hit.GetParameters().Length == 0 ? null : new object[] { value });
					break;
				}
			}
			if (received) return;
			if (wrong != null) Warn("SendMessage " + methodName + " wrong argument: " + wrong + " (" + go.name + ")");
			else Warn("SendMessage " + methodName + " has no receiver! (" + go.name + ")");
		}

		static readonly Dictionary<(System.Type, string), MethodInfo[]> methodCache = new Dictionary<(System.Type, string), MethodInfo[]>();

		// The instance methods of that name declared by t, any access level.
		static MethodInfo[] Methods(System.Type t, string name)
		{
			MethodInfo[] list;
			if (!methodCache.TryGetValue((t, name), out list))
			{
				list = t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where(m => m.Name == name).ToArray();
				methodCache[(t, name)] = list;
			}
			return list;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { routine = routine, owner = owner, lastStepFrame = Frame };
			if (routine == null) { c.done = true; return c; }
			coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			c.lastStepFrame = Frame;
			c.waitFor = null;
			try
			{
				if (c.routine.MoveNext()) c.waitFor = c.routine.Current;
				else c.done = true;
			}
			catch (Exception e)
			{
				c.done = true;
				Report(e, c.owner.GetType().Name + " coroutine");
			}
		}

		static bool Waiting(Coroutine c)
		{
			if (c.waitFor is WWW w) return !w.isDone;
			if (c.waitFor is Coroutine other) return !other.done;
			return false;
		}

		internal static void Destroy(Object obj)
		{
			if (obj is null || obj.destroyed) return;
			if (obj is GameObject go) { DestroyGameObject(go); return; }
			obj.destroyed = true;
			if (obj is Component c && c.m_gameObject != null)
			{
				c.m_gameObject.components.Remove(c);
				if (c is MonoBehaviour s) scripts.Remove(s);
			}
		}

		static void DestroyGameObject(GameObject go)
		{
			Unindex(go, go.name);
			go.destroyed = true;
			objects.Remove(go);
			foreach (Component c in go.components)
			{
				c.destroyed = true;
				if (c is MonoBehaviour s) scripts.Remove(s);
			}
		}

		internal static Object Instantiate(Object original)
		{
			if (original is null) throw new ArgumentException("The Object you want to instantiate is null.");
			if (original is Material m) return new Material(m) { name = m.name + "(Clone)" };
			if (!(original is GameObject source))
			{
				Object copy = original.ShallowCopy();
				copy.destroyed = false;
				copy.name = original.name + "(Clone)";
				return copy;
			}
			GameObject go = new GameObject(source.name + "(Clone)");
			go.tag = source.tag;
			go.layer = source.layer;
			go.components.Clear();
			bool wasBuilding = building;
			building = true;
			List<MonoBehaviour> added = new List<MonoBehaviour>();
			try
			{
				foreach (Component c in source.components)
				{
					Component copy = (Component)c.ShallowCopy();
					copy.m_gameObject = go;
					copy.destroyed = false;
					go.components.Add(copy);
					if (copy is AudioSource a) a.Stop();
					if (copy is MonoBehaviour s)
					{
						s.awoken = false;
						s.started = false;
						scripts.Add(s);
						added.Add(s);
					}
				}
			}
			finally { building = wasBuilding; }
			if (!building) foreach (MonoBehaviour s in added) Awake(s);
			return go;
		}

		static void RunFrame()
		{
			FrameInput f = queue.Count > 0 ? queue.Dequeue() : new FrameInput();
			input = f;
			if (f.point.HasValue) mousePoint = f.point.Value;
			if (f.down) pressPoint = mousePoint;

			// Replies of the requests made before this frame.
			foreach (WWW w in requests.ToList()) w.Wait();
			requests.Clear();

			foreach (MonoBehaviour s in scripts.ToList())
			{
				if (s.started || !s.enabled || s.destroyed) continue;
				s.started = true;
				if (s.startMethod == null) continue;
				object result = Call(s, s.startMethod, null);
				if (result is IEnumerator routine) StartCoroutine(s, routine);
			}

			foreach (MonoBehaviour s in scripts.ToList())
				if (s.started && s.enabled && !s.destroyed && s.updateMethod != null) Call(s, s.updateMethod, null);

			foreach (Coroutine c in coroutines.ToList())
			{
				if (c.done || c.lastStepFrame >= Frame) continue;
				if (c.owner.destroyed) { c.done = true; continue; }
				if (Waiting(c)) continue;
				Step(c);
			}
			coroutines.RemoveAll(c => c.done);

			Event e = new Event { mousePosition = mousePoint };
			if (f.keysDown.Count > 0) { e.type = EventType.KeyDown; e.keyCode = f.keysDown[0]; }
			else if (f.keysUp.Count > 0) { e.type = EventType.KeyUp; e.keyCode = f.keysUp[0]; }
			else if (f.up) e.type = EventType.MouseUp;
			else if (f.down) e.type = EventType.MouseDown;
			else if (f.held) e.type = EventType.MouseDrag;
			Event.current = e;
			GUI.BeginPass();
			foreach (MonoBehaviour s in scripts.ToList())
				if (s.started && s.enabled && !s.destroyed && s.onGuiMethod != null) Call(s, s.onGuiMethod, null);
			if (f.typed != null && !GUI.typedUsed) Log("[type] no text field took \"" + f.typed + "\"");
			GUI.EndPass();
			Event.current = new Event { type = EventType.Layout, mousePosition = mousePoint };

			foreach (GameObject go in objects.ToList())
				foreach (Component c in go.components.ToList())
					if (c is AudioSource a) a.Advance(Time.FrameLength);

			Frame++;
			scaledTime += Time.FrameLength * Time.timeScale;
			realTime += Time.FrameLength;
			input = new FrameInput();

			if (pendingLevel != null) Load(pendingLevel);
		}
	}
}
