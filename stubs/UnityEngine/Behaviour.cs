// Stand-in for Unity's API (not Unity itself): a component that can be switched off.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}
}
