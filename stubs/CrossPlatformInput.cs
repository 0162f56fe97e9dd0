// Stand-in for Unity Standard Assets' CrossPlatformInput: named virtual axes that on-screen controls set and the game reads.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		static readonly Dictionary<string, VirtualAxis> axes = new Dictionary<string, VirtualAxis>();

		public static bool AxisExists(string name)
		{
			return axes.ContainsKey(name);
		}

		public static void RegisterVirtualAxis(VirtualAxis axis)
		{
			if (AxisExists(axis.name))
			{
				Debug.LogError("There is already a virtual axis named " + axis.name + " registered.");
				return;
			}
			axes.Add(axis.name, axis);
		}

		public static VirtualAxis VirtualAxisReference(string name)
		{
			VirtualAxis axis;
			return axes.TryGetValue(name, out axis) ? axis : null;
		}

		/// <summary>The last value of the named axis; 0 while no control has registered it.</summary>
		public static float GetAxis(string name)
		{
			VirtualAxis axis = VirtualAxisReference(name);
			return axis == null ? 0 : axis.value;
		}

		public class VirtualAxis
		{
			internal readonly string name;
			internal float value;

			public VirtualAxis(string name)
			{
				this.name = name;
			}

			public void Update(float value)
			{
				this.value = value;
			}

			public void Remove()
			{
				axes.Remove(name);
			}
		}
	}

	/// <summary>An on-screen button: letting it go sets its axis to 0.</summary>
	public class AxisTouchButton : MonoBehaviour, IPointerUpHandler
	{
		public string axisName = "Horizontal";

		public void OnPointerUp(PointerEventData data)
		{
			Axis().Update(0);
		}

		CrossPlatformInputManager.VirtualAxis Axis()
		{
			if (!CrossPlatformInputManager.AxisExists(axisName))
			{
				CrossPlatformInputManager.RegisterVirtualAxis(new CrossPlatformInputManager.VirtualAxis(axisName));
			}
			return CrossPlatformInputManager.VirtualAxisReference(axisName);
		}
	}
}
