// Stand-in for Unity's immediate-mode GUILayout: nothing is drawn; the host presses a button by its label.
namespace UnityEngine
{
	public static class GUILayout
	{
		// Host side: the label of the button to press; the next OnGUI call of that button returns true, once.
		public static string HostClick;

		public static bool Button(string text)
		{
			if (text != HostClick)
			{
				return false;
			}
			HostClick = null;
			return true;
		}
	}
}
