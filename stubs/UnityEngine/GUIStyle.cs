// Stand-in for Unity's API (not Unity itself): a GUI style is only its font settings here.
namespace UnityEngine
{
	public class GUIStyle
	{
		public Font font { get; set; }
		public int fontSize { get; set; }

		public GUIStyle() { }
		public GUIStyle(GUIStyle other)
		{
			if (other == null) return;
			font = other.font;
			fontSize = other.fontSize;
		}
	}
}
