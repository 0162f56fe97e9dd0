// Stand-in for CnControls' CnInputManager: the touch-pad axes ("TX", "TY") the camera reads, taken from the host's
// virtual axes (the example's `axis` command); 0 while the pad is idle.
using UnityStandardAssets.CrossPlatformInput;

namespace CnControls
{
	public static class CnInputManager
	{
		public static float GetAxis(string axisName)
		{
			return CrossPlatformInputManager.GetAxis(axisName);
		}
	}
}
