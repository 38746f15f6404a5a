// Stand-in for Unity's API (not Unity itself): a font is only a name here.
namespace UnityEngine
{
	public class Font : Object
	{
		internal Font(string name) { this.name = name; }
	}
}
