// Stand-in for Unity's SceneManager: loads a scene registered with EngineHost.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName)
		{
			EngineHost.RequestLoad(sceneName);
		}
	}
}
