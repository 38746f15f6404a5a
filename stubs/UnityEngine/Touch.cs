// Stand-in for Unity's API (not Unity itself): one finger on the screen (position: origin bottom left).
namespace UnityEngine
{
	public struct Touch
	{
		public int fingerId { get; }
		public Vector2 position { get; }
		public TouchPhase phase { get; }

		public Touch(int fingerId, Vector2 position, TouchPhase phase)
		{
			this.fingerId = fingerId;
			this.position = position;
			this.phase = phase;
		}
	}
}
