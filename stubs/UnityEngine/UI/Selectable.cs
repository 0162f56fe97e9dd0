// Stand-in for Unity UI's Selectable and its controls Button, Toggle and Slider; the host acts on them
// directly (onClick.Invoke(), isOn = ..., value = ...).
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Selectable : MonoBehaviour
	{
		public bool interactable { get; set; } = true;
	}

	public class Button : Selectable
	{
		[System.Serializable]
		public class ButtonClickedEvent : UnityEvent
		{
		}

		public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
	}

	public class Toggle : Selectable
	{
		[System.Serializable]
		public class ToggleEvent : UnityEvent<bool>
		{
		}

		public ToggleEvent onValueChanged = new ToggleEvent();

		bool on = true;

		// Like Unity, a change of the value fires onValueChanged.
		public bool isOn
		{
			get { return on; }
			set
			{
				if (on != value)
				{
					on = value;
					onValueChanged.Invoke(value);
				}
			}
		}
	}

	public class Slider : Selectable
	{
		float current;

		// Range 0..1 (Unity's default minValue and maxValue).
		public float value
		{
			get { return current; }
			set { current = Mathf.Clamp(value, 0f, 1f); }
		}
	}
}
