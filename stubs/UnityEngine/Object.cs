// Stand-in for Unity's API (not Unity itself): the base of everything the scripts can find, destroy or copy.
// A destroyed object compares equal to null, as in Unity.
namespace UnityEngine
{
	public class Object
	{
		string m_name;
		internal bool destroyed;

		public string name
		{
			get { return GetName(); }
			set { SetName(value); }
		}
		internal virtual string GetName() { return m_name ?? string.Empty; }
		internal virtual void SetName(string value) { m_name = value; }

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = x is null || x.destroyed;
			bool yNull = y is null || y.destroyed;
			if (xNull || yNull) return xNull && yNull;
			return ReferenceEquals(x, y);
		}
		public static bool operator !=(Object x, Object y) { return !(x == y); }
		public static implicit operator bool(Object exists) { return !(exists is null) && !exists.destroyed; }
		public override bool Equals(object other) { return other is Object o && this == o; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		// Removes the object at once (Unity waits for the end of the frame).
		public static void Destroy(Object obj) { Stage.Destroy(obj); }

		// Keeps a GameObject (or the GameObject of a component) across Application.LoadLevel.
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.kept = true;
		}

		// Copies a GameObject (named "X(Clone)", with copies of its components and scripts) or another object.
		public static Object Instantiate(Object original) { return Stage.Instantiate(original); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Stage.Instantiate(original);
			if (copy is GameObject go)
			{
				go.transform.position = position;
				go.transform.rotation = rotation;
			}
			return copy;
		}
		public static T Instantiate<T>(T original) where T : Object { return (T)Stage.Instantiate(original); }

		internal Object ShallowCopy() { return (Object)MemberwiseClone(); }
	}
}
