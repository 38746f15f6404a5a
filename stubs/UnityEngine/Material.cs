// Stand-in for Unity's API (not Unity itself): a material is only a name and a colour here.
namespace UnityEngine
{
	public class Material : Object
	{
		public Color color { get; set; } = Color.white;

		internal Material(string name) { this.name = name; }
		public Material(Material source)
		{
			name = source.name;
			color = source.color;
		}
	}
}
