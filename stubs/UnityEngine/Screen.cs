// Stand-in for Unity's API (not Unity itself): a fixed 960x640 screen, so the game's 640-high layout maps
// 1:1 to GUI coordinates.
namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get { return 960; } }
		public static int height { get { return 640; } }
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}
}
