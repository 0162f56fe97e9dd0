// Stand-in for Unity's Material: shader properties kept by name, nothing is rendered.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		readonly Dictionary<string, object> properties;

		// The renderer whose own copy this is (Renderer.material).
		internal Renderer owner;

		public Material()
		{
			properties = new Dictionary<string, object>();
		}

		public Material(Material source)
		{
			properties = new Dictionary<string, object>(source.properties);
			mainTextureOffset = source.mainTextureOffset;
		}

		public Vector2 mainTextureOffset { get; set; }

		public void SetColor(string name, Color value)
		{
			properties[name] = value;
		}

		// An unset colour reads as (0, 0, 0, 0).
		public Color GetColor(string name)
		{
			object value;
			return properties.TryGetValue(name, out value) ? (Color)value : new Color(0f, 0f, 0f, 0f);
		}

		public void SetFloat(string name, float value)
		{
			properties[name] = value;
		}

		// Host side: GetFloat and GetTexture let the tests read back what the game set.
		public float GetFloat(string name)
		{
			object value;
			return properties.TryGetValue(name, out value) ? (float)value : 0f;
		}

		public void SetTexture(string name, Texture value)
		{
			properties[name] = value;
		}

		public Texture GetTexture(string name)
		{
			object value;
			return properties.TryGetValue(name, out value) ? (Texture)value : null;
		}
	}
}
