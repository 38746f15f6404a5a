// Stand-in for Unity's API (not Unity itself): lights nothing; keeps its settings.
namespace UnityEngine
{
	public class Light : Behaviour
	{
		public float intensity { get; set; } = 1f;
		public float range { get; set; } = 10f;
		public float spotAngle { get; set; } = 30f;
	}
}
