// Stand-in for Unity's Rect.
namespace UnityEngine
{
	public struct Rect
	{
		public Vector2 size;

		public Rect(Vector2 size)
		{
			this.size = size;
		}
	}
}
