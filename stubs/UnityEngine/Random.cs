// Stand-in for Unity's API (not Unity itself): a seeded generator; the same seed gives the same numbers.
// Stage.Reset sets the seed to 0.
namespace UnityEngine
{
	public static class Random
	{
		static int s_seed;
		static System.Random s_rng = new System.Random(0);

		public static int seed
		{
			get { return s_seed; }
			set { s_seed = value; s_rng = new System.Random(value); }
		}

		// min inclusive, max exclusive (max itself when max <= min), as Unity's int Range.
		public static int Range(int min, int max) { return max <= min ? min : s_rng.Next(min, max); }

		// min and max inclusive.
		public static float Range(float min, float max) { return min + (float)s_rng.NextDouble() * (max - min); }

		public static float value { get { return (float)s_rng.NextDouble(); } }
	}
}
