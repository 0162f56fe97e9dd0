// Stand-in for Unity's art and sound assets: blank placeholders with a name (Object.name).
namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Sprite : Object
	{
		// Pixel size, read by Image.SetNativeSize.
		internal Vector2 size = new Vector2(100f, 100f);
	}

	public class AudioClip : Object
	{
	}
}
