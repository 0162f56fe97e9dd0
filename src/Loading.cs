using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads a scene, through a loading scene when one is named. The target is kept in loadName, and
/// the Loading component of the loading scene goes on to it when it starts.
/// </summary>
public class Loading : MonoBehaviour
{
	public static string loadName;

	public static void LoadScene(string scene, string loadingScene = null)
	{
		loadName = scene;
		SceneManager.LoadScene(string.IsNullOrEmpty(loadingScene) ? scene : loadingScene);
	}

	void Start()
	{
		SceneManager.LoadScene(loadName);
	}
}
