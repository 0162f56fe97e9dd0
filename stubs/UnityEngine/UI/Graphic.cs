// Stand-in for Unity UI's Graphic: colour and rect, nothing is drawn.
namespace UnityEngine.UI
{
	public abstract class Graphic : MonoBehaviour
	{
		public Color color { get; set; } = Color.white;

		// A Graphic requires a RectTransform (Unity adds it with the component; here on first use).
		public RectTransform rectTransform { get { return transform as RectTransform ?? gameObject.AddComponent<RectTransform>(); } }
	}
}
