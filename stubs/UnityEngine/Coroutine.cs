// Stand-in for Unity's API (not Unity itself): a running coroutine; another coroutine may yield it to wait for its end.
using System.Collections;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal object waitFor;
		internal bool done;
		internal int lastStepFrame;
	}
}
