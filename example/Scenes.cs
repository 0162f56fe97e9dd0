// The scenes and prefabs the game loads, composed in code in place of Unity's scene and prefab files (only what
// the jobs touch). Each part of the game adds its own in example/Scenes.<Part>.cs, implementing its Register
// method below.
using UnityEngine;

public static partial class Scenes
{
	public static void Register()
	{
		EngineHost.RegisterScene("Cover", FlyThrough);
		RegisterCore();
		RegisterGarage();
		RegisterMenus();
		RegisterIngame();
		RegisterMissions();
		RegisterWorld();
	}

	static partial void RegisterCore();
	static partial void RegisterGarage();
	static partial void RegisterMenus();
	static partial void RegisterIngame();
	static partial void RegisterMissions();
	static partial void RegisterWorld();

	// The fly-through camera: "Main Camera" (FlyCam) loops over "Waypoints" (WaypointCam) and its children.
	public static void FlyThrough()
	{
		GameObject cam = new GameObject("Main Camera");
		cam.AddComponent<Camera>();
		cam.AddComponent<FlyCam>();
		cam.transform.position = new Vector3(0f, 10f, -30f);
		GameObject path = new GameObject("Waypoints");
		path.AddComponent<WaypointCam>();
		path.transform.position = new Vector3(0f, 10f, 0f);
		Vector3[] points = { new Vector3(60f, 12f, 0f), new Vector3(60f, 15f, 60f), new Vector3(0f, 12f, 60f) };
		for (int i = 0; i < points.Length; i++)
		{
			GameObject point = new GameObject("Waypoint" + (i + 1));
			point.transform.SetParent(path.transform);
			point.transform.position = points[i];
		}
	}
}
