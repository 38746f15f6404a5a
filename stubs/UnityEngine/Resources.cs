// Stand-in for Unity's API (not Unity itself): there are no assets. Load gives a blank placeholder of the
// asked type, named after the file part of the path ("Kabe/EzWall1" -> "EzWall1"), the same object for the
// same path and type for the whole run (Stage.Reset keeps them). Without a type (Load(path)) it is a
// GameObject, i.e. a prefab to Instantiate.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

		public static Object Load(string path) { return Load(path, typeof(GameObject)); }
		public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

		public static Object Load(string path, Type systemTypeInstance)
		{
			Type type = systemTypeInstance == null || systemTypeInstance == typeof(Object) ? typeof(GameObject) : systemTypeInstance;
			string key = type.FullName + "|" + path;
			Object asset;
			if (cache.TryGetValue(key, out asset)) return asset;
			string name = path ?? string.Empty;
			int slash = name.LastIndexOf('/');
			if (slash >= 0) name = name.Substring(slash + 1);
			if (type == typeof(GameObject)) asset = new GameObject(name, true);
			else if (type == typeof(Material)) asset = new Material(name);
			else if (type == typeof(AudioClip)) asset = new AudioClip(name);
			else if (type == typeof(Font)) asset = new Font(name);
			else return null;
			cache[key] = asset;
			return asset;
		}
	}
}
