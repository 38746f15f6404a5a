// Stand-in for Unity's API (not Unity itself): something attached to a GameObject, with Unity 4's shortcuts.
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_gameObject;

		public GameObject gameObject { get { return m_gameObject; } }
		internal override string GetName() { return m_gameObject != null ? m_gameObject.name : base.GetName(); }
		internal override void SetName(string value) { if (m_gameObject != null) m_gameObject.name = value; else base.SetName(value); }

		public string tag { get { return m_gameObject.tag; } set { m_gameObject.tag = value; } }
		public Transform transform { get { return m_gameObject.transform; } }
		/// <summary>
		/// A missing GUIText, Renderer, Camera, AudioSource or Light is created by
		/// GameObject.GetComponent here, while Unity's shortcuts give null instead.
		/// </summary>
		public GUIText guiText { get { return m_gameObject.guiText; } }
		public Renderer renderer { get { return m_gameObject.renderer; } }
		public Camera camera { get { return m_gameObject.camera; } }
		public AudioSource audio { get { return m_gameObject.audio; } }
		public Light light { get { return m_gameObject.light; } }

		public T GetComponent<T>() where T : Component { return m_gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return m_gameObject.GetComponent(type); }

		public void SendMessage(string methodName) { m_gameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { m_gameObject.SendMessage(methodName, value); }
	}
}
