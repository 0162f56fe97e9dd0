// Stand-in for CnControls' CnInputManager: the touch-pad axes ("TX", "TY") the camera reads, set by the host.
using System.Collections.Generic;

namespace CnControls
{
	public static class CnInputManager
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		/// <summary>0 while the touch pad is idle.</summary>
		public static float GetAxis(string axisName)
		{
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0;
		}

		/// <summary>Host side: the touch pad's drag on an axis (0 = released).</summary>
		public static void SetAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}
	}
}
