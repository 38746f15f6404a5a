// Stand-in for Unity's API (not Unity itself): a blank clip (from Resources.Load), named after its file.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		// Every placeholder clip lasts two seconds (so a non-looping clip stops playing after 120 frames).
		public float length { get { return 2f; } }

		internal AudioClip(string name) { this.name = name; }
	}
}
