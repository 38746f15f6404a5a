// Stand-in for Unity's API (not Unity itself): the input of one frame, queued by the host through Stage.
using System.Collections.Generic;

namespace UnityEngine
{
	// The input of one frame (GUI coordinates, origin top left).
	internal sealed class FrameInput
	{
		public Vector2? point;                 // where the pointer is (null: where it was)
		public bool down, held, up;            // mouse button 0
		public TouchPhase? touch;              // the finger, if on the screen
		public List<KeyCode> keysDown = new List<KeyCode>();
		public List<KeyCode> keysHeld = new List<KeyCode>();
		public List<KeyCode> keysUp = new List<KeyCode>();
		public string typed;                   // text for the focused TextField
	}
}
