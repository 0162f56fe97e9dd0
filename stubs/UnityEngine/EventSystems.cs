// Stand-in for Unity's UnityEngine.EventSystems: the UI base class and pointer handler types (no event system).
namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour
	{
	}

	public interface IEventSystemHandler
	{
	}

	public interface IPointerDownHandler : IEventSystemHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}

	public interface IPointerUpHandler : IEventSystemHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}

	public abstract class BaseEventData
	{
	}

	public class PointerEventData : BaseEventData
	{
	}
}
