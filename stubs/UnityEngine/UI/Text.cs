// Stand-in for Unity UI's Text.
namespace UnityEngine.UI
{
	public class Text : MaskableGraphic
	{
		public string text { get; set; } = "";
	}
}
