// Stand-in for Unity's Application: the loaded scene's name; always playing.
namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		public static bool isPlaying { get { return true; } }
	}
}
