// Stand-in for Unity's API (not Unity itself): renders nothing; keeps its settings.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public RenderingPath renderingPath { get; set; } = RenderingPath.UsePlayerSettings;
	}
}
