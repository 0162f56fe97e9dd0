// Stand-in for Unity UI's Text.
namespace UnityEngine.UI
{
	public class Text : Graphic
	{
		public string text { get; set; } = "";
	}
}
