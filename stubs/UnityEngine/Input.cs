// Stand-in for Unity's Input and Screen: the keys and mouse buttons EngineHost presses for one frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static readonly HashSet<int> mouseDown = new HashSet<int>();

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return mouseDown.Contains(button);
		}
	}

	public enum KeyCode
	{
		C,
		V
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
	}
}
