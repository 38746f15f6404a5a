// Stand-in for Unity's API (not Unity itself): position, rotation and scale. There is no hierarchy here,
// so local and world values are the same.
namespace UnityEngine
{
	public class Transform : Component
	{
		Vector3 m_position;
		Quaternion m_rotation = Quaternion.identity;
		Vector3 m_scale = new Vector3(1f, 1f, 1f);

		public Vector3 position { get { return m_position; } set { m_position = value; } }
		public Vector3 localPosition { get { return m_position; } set { m_position = value; } }
		public Quaternion rotation { get { return m_rotation; } set { m_rotation = value; } }
		public Quaternion localRotation { get { return m_rotation; } set { m_rotation = value; } }
		public Vector3 eulerAngles { get { return m_rotation.eulerAngles; } set { m_rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return m_rotation.eulerAngles; } set { m_rotation = Quaternion.Euler(value); } }
		public Vector3 localScale { get { return m_scale; } set { m_scale = value; } }

		// Rotates by Euler angles (degrees) about the object's own axes.
		public void Rotate(float xAngle, float yAngle, float zAngle) { m_rotation = m_rotation * Quaternion.Euler(xAngle, yAngle, zAngle); }
		public void Rotate(Vector3 eulerAngles) { Rotate(eulerAngles.x, eulerAngles.y, eulerAngles.z); }
	}
}
