// Stand-in for Unity's renderers: switches and materials only, nothing is drawn.
namespace UnityEngine
{
	public class Renderer : Component
	{
		Material current;

		public bool enabled { get; set; } = true;

		// This renderer's own material: on first use a copy of the one it had (a clone's copy is
		// its source's), or a new one.
		public Material material
		{
			get
			{
				if ((object)current == null || current.owner != this)
				{
					current = (object)current == null ? new Material() : new Material(current);
					current.owner = this;
				}
				return current;
			}
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Color color { get; set; } = Color.white;
	}

	public static class StaticBatchingUtility
	{
		// Batching is a rendering optimisation: nothing to do here.
		public static void Combine(GameObject staticBatchRoot)
		{
		}
	}

	public static class RenderSettings
	{
		public static Color ambientSkyColor { get; set; }

		public static Material skybox { get; set; } = new Material();
	}
}
