// Stand-in for Unity's API (not Unity itself): messages go to the stand-in's log (Stage.Log).
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Stage.Log("[log] " + message); }
		public static void LogWarning(object message) { Stage.Log("[warning] " + message); }
		public static void LogError(object message) { Stage.Log("[error] " + message); }
	}
}
