// Stand-in for Unity's API (not Unity itself): a Windows player. dataPath is <GAME_HOME>/Game_Data (GAME_HOME
// from the environment, default the current directory, with '/' separators as Unity gives them), so the
// game's saves land in <GAME_HOME>/Documents. OpenURL and Quit only write "[url] ..." / "[quit]" to the log.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.WindowsPlayer; } }

		public static string dataPath { get { return Home() + "/Game_Data"; } }
		public static string persistentDataPath { get { return Home() + "/PersistentData"; } }

		static string Home()
		{
			string home = Environment.GetEnvironmentVariable("GAME_HOME");
			if (string.IsNullOrEmpty(home)) home = Directory.GetCurrentDirectory();
			home = home.Replace('\\', '/');
			while (home.Length > 1 && home.EndsWith("/")) home = home.Substring(0, home.Length - 1);
			return home;
		}

		public static int targetFrameRate { get; set; } = -1;

		public static string loadedLevelName { get { return Stage.Scene; } }

		// Switches to the scene after the current frame (an unknown scene is logged and ignored, as in Unity).
		public static void LoadLevel(string name) { Stage.pendingLevel = name; }

		public static void OpenURL(string url) { Stage.Log("[url] " + url); }

		public static void Quit()
		{
			Stage.Log("[quit]");
			Stage.QuitRequested = true;
		}
	}
}
