// Stand-in for Unity's Time: the clock EngineHost advances frame by frame.
namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;

		public static float deltaTime { get; internal set; }

		public static float time { get; internal set; }

		public static float unscaledDeltaTime { get; internal set; }

		public static float realtimeSinceStartup { get; internal set; }
	}
}
