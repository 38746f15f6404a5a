// Stand-in for Unity's API (not Unity itself): kept values only.
namespace UnityEngine
{
	public static class QualitySettings
	{
		public static int vSyncCount { get; set; } = 1;
	}
}
