// Stand-in for Unity UI's Image.
namespace UnityEngine.UI
{
	public class Image : Graphic
	{
		public Sprite sprite { get; set; }

		public float fillAmount { get; set; } = 1f;

		// Sizes the rect to the sprite's pixel size.
		public void SetNativeSize()
		{
			if (sprite != null)
			{
				rectTransform.sizeDelta = sprite.size;
			}
		}
	}
}
