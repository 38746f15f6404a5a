// Stand-in for Unity's API (not Unity itself): draws nothing; keeps enabled and its own material.
namespace UnityEngine
{
	public class Renderer : Component
	{
		Material m_material;

		public bool enabled { get; set; } = true;

		// Each renderer owns its material, as Unity's renderer.material (an instance) behaves: an assigned
		// material is copied, so changing one renderer's colour leaves the others alone.
		public Material material
		{
			get { return m_material ?? (m_material = new Material(gameObject.name)); }
			set { m_material = value == null ? null : new Material(value); }
		}
	}
}
