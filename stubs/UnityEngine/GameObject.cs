// Stand-in for Unity's API (not Unity itself): a named object of the scene. Scenes are not written, so
// GameObject.Find creates the object on first use; its built-in components (Transform, GUIText, Renderer,
// Camera, AudioSource, Light) are created the first time they are asked for.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;     // DontDestroyOnLoad
		internal bool isAsset;  // a Resources placeholder (prefab), not part of the scene
		string m_tag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }
		internal GameObject(string name, bool asset)
		{
			this.name = name;
			isAsset = asset;
			AddComponent<Transform>();
			if (!asset) Stage.Register(this);
		}

		internal override void SetName(string value)
		{
			string old = name;
			base.SetName(value);
			if (old != name) Stage.Renamed(this, old);
		}

		public string tag { get { return m_tag; } set { m_tag = value ?? "Untagged"; } }
		public int layer { get; set; }
		public GameObject gameObject { get { return this; } }

		public Transform transform { get { return GetComponent<Transform>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Light light { get { return GetComponent<Light>(); } }

		// Scripts: the attached one or null. Built-in components: created on first use.
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c)) return c;
			if (IsBuiltIn(type)) return AddComponent(type);
			return null;
		}

		internal static bool IsBuiltIn(Type type)
		{
			return type == typeof(Transform) || type == typeof(GUIText) || type == typeof(Renderer) || type == typeof(Camera)
				|| type == typeof(AudioSource) || type == typeof(Light);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type) { return Stage.AddComponent(this, type); }

		// Calls the method of that name on this object's scripts (see Stage.Send).
		public void SendMessage(string methodName) { Stage.Send(this, methodName, false, null); }
		public void SendMessage(string methodName, object value) { Stage.Send(this, methodName, true, value); }

		// The scene's object of that name; created (empty) when the scene has none yet.
		public static GameObject Find(string name) { return Stage.Find(name); }

		public static GameObject[] FindGameObjectsWithTag(string tag) { return Stage.FindWithTag(tag); }
	}
}
