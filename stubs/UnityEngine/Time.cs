// Stand-in for Unity's API (not Unity itself): a clock that advances 1/60 s per frame of the frame loop,
// never with the wall clock (realtimeSinceStartup too, only unscaled), so runs are repeatable.
namespace UnityEngine
{
	public static class Time
	{
		public const float FrameLength = 1f / 60f;

		public static float time { get { return (float)Stage.scaledTime; } }
		public static float deltaTime { get { return FrameLength * timeScale; } }
		public static float realtimeSinceStartup { get { return (float)Stage.realTime; } }
		public static int frameCount { get { return Stage.Frame; } }
		public static float timeScale { get; set; } = 1f;
	}
}
