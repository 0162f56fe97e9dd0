// The tests' start: a fresh engine host (no ad ready, no purchase paid) with the example's scenes. The tests share
// the host's static state, so they run one at a time.
using GameDataEditor;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class TestSetup
{
	public static GDEUserDataData Start(string scene, float seconds)
	{
		EngineHost.Reset();
		Scenes.Register();
		EngineHost.LoadScene(scene);
		EngineHost.Run(seconds);
		return Main.Sington().GetUserData();
	}

	// Level n in the given mode, half a second in.
	public static CarParkGameRule Play(int level, ModeTypes mode = ModeTypes.Level)
	{
		EngineHost.Reset();
		Scenes.Register();
		Main.Sington().GetUserData().nowlevel = level;
		ModeInfo.GetSington().nowModeType = mode;
		EngineHost.LoadScene("ingame");
		EngineHost.Run(0.5f);
		return CarParkGameRule.single;
	}

	// An object by name, then down a path a/b/c.
	public static GameObject Find(string path)
	{
		GameObject go = EngineHost.Find(path.Split('/')[0]);
		return path.Contains("/") ? go.transform.Find(path.Substring(path.IndexOf('/') + 1)).gameObject : go;
	}

	public static bool Active(string path)
	{
		return Find(path).activeInHierarchy;
	}

	public static T Get<T>(string name) where T : Component
	{
		return Find(name).GetComponent<T>();
	}
}
