using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Changes scene once the transition's delay (game time) has passed and records the scene left in
/// lastSceneName. The pending change belongs to the current scene, so leaving it first cancels it.
/// </summary>
public class ChangeScene : MonoBehaviour
{
	public static string lastSceneName;

	string sceneName;

	public static void StartChange(string scene, float delay = 0)
	{
		ChangeScene change = new GameObject("ChangeScene").AddComponent<ChangeScene>();
		change.sceneName = scene;
		change.Invoke("Change", delay);
	}

	void Change()
	{
		lastSceneName = Application.loadedLevelName;
		SceneManager.LoadScene(sceneName);
	}
}
