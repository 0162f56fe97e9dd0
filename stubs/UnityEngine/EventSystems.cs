// Stand-in for Unity's UnityEngine.EventSystems: the pointer-up handler (no event system).
namespace UnityEngine.EventSystems
{
	public interface IPointerUpHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}

	public class PointerEventData
	{
	}
}
