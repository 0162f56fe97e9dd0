// Stand-in for Unity's Resources: registered prefab templates, text files under EngineHost.ResourcesFolder,
// and blank placeholder assets for the art the stand-in has not got.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		internal static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			Object o = Load<Object>(path);
			if (o != null || EngineHost.HasPrefabFolder(path))
			{
				return o;
			}
			// Art loaded untyped (textures) from a folder that holds no prefab.
			return Load<Texture>(path);
		}

		public static T Load<T>(string path) where T : Object
		{
			if (loaded.TryGetValue(path, out Object cached) && cached is T hit)
			{
				return hit;
			}
			Object o = EngineHost.BuildPrefab(path);
			if (o == null && (typeof(T) == typeof(TextAsset) || typeof(T) == typeof(Object)))
			{
				string file = Path.Combine(EngineHost.ResourcesFolder, path + ".txt");
				o = File.Exists(file) ? new TextAsset(File.ReadAllText(file)) : null;
			}
			if (o == null && typeof(T) != typeof(Object) && typeof(T) != typeof(TextAsset) && typeof(T) != typeof(GameObject) && !typeof(Component).IsAssignableFrom(typeof(T)))
			{
				o = (Object)System.Activator.CreateInstance(typeof(T), true);
			}
			if (o != null)
			{
				o.name = path.Substring(path.LastIndexOf('/') + 1);
				loaded[path] = o;
			}
			return o as T;
		}
	}

	public class TextAsset : Object
	{
		public TextAsset(string text)
		{
			this.text = text;
		}

		public string text { get; }
	}
}
