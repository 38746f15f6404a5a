// Stand-in for Unity's API (not Unity itself): the base of the game's scripts. The frame loop (Stage) calls
// their Awake, Start, Update and OnGUI, of any access level, as Unity does.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		// Life cycle state, kept by Stage.
		internal bool awoken;
		internal bool started;
		internal MethodInfo awakeMethod, startMethod, updateMethod, onGuiMethod;

		// Writes to the stand-in's log (Unity writes to its console).
		public static void print(object message) { Stage.Log("[log] " + message); }

		// Runs the routine up to its first yield now, then one step a frame (see Stage).
		public Coroutine StartCoroutine(IEnumerator routine) { return Stage.StartCoroutine(this, routine); }

		// Starts the parameterless IEnumerator method of that name, any access level.
		public Coroutine StartCoroutine(string methodName)
		{
			for (Type t = GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(methodName, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (m != null && typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
					return StartCoroutine((IEnumerator)m.Invoke(this, null));
			}
			Stage.Log("Coroutine '" + methodName + "' couldn't be started! (" + GetType().Name + ")");
			return null;
		}
	}
}
