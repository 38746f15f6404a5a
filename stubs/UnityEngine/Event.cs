// Stand-in for Unity's API (not Unity itself): the GUI event of the frame. OnGUI runs once a frame, so the
// frame's event is a KeyDown (the key pressed in this frame), else a mouse event, else Repaint.
namespace UnityEngine
{
	public class Event
	{
		public EventType type { get; set; } = EventType.Repaint;
		public KeyCode keyCode { get; set; } = KeyCode.None;
		// GUI coordinates (origin top left).
		public Vector2 mousePosition { get; set; }

		public static Event current { get; internal set; } = new Event();
	}
}
