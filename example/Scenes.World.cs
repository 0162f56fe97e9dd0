// The world: the road-track generator with its pieces (prefabs "Road/<piece>", the piece groups "Road/Loader",
// the turn data "RoadMapData/0Road" and "90Road", the scenery "Road/Scenery"), the scenery skins "Skin/Tree", and
// the weather, lighting and effects that dress a scene. "World" holds them: load it to try them.
// The level scene "ingame" uses Weather(camera) for its lights and weather.
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	static partial void RegisterWorld()
	{
		EngineHost.RegisterScene("World", World);
		// Straight pieces go on the way they enter; curves turn right or left when heading +y, back to +y otherwise.
		EngineHost.RegisterPrefab("RoadMapData/0Road", () => TurnData("0Road",
			Turn(0f, 1f, new[] { 0f }, new Vector2(0f, 1f)),
			Turn(1f, 0f, new[] { 90f }, new Vector2(1f, 0f)),
			Turn(-1f, 0f, new[] { 270f }, new Vector2(-1f, 0f))));
		EngineHost.RegisterPrefab("RoadMapData/90Road", () => TurnData("90Road",
			Turn(0f, 1f, new[] { 0f, 90f }, new Vector2(1f, 0f), new Vector2(-1f, 0f)),
			Turn(1f, 0f, new[] { 180f }, new Vector2(0f, 1f)),
			Turn(-1f, 0f, new[] { 270f }, new Vector2(0f, 1f))));
		EngineHost.RegisterPrefab("Road/Straight", () => RoadPiece("Straight", true, false, false, false));
		EngineHost.RegisterPrefab("Road/Curve", () => RoadPiece("Curve", false, true, false, true));
		EngineHost.RegisterPrefab("Road/Hill", () => RoadPiece("Hill", false, false, true, false));
		EngineHost.RegisterPrefab("Road/Start", () => RoadPiece("Start", false, false, false, false));
		EngineHost.RegisterPrefab("Road/End", () => RoadPiece("End", false, false, false, false));
		EngineHost.RegisterPrefab("Road/Loader", RoadPieceGroups);
		EngineHost.RegisterPrefab("Road/Scenery", Scenery);
		EngineHost.RegisterPrefab("Skin/Tree", TreeSkins);
	}

	// The camera, the weather and lights, "Level1" rebuilding its recorded track at start (a straight,
	// a right curve, a straight; then its scenery) and "Level2", empty, for the random and career tracks; on
	// Level1's first straight a traffic car heads for its road points (they remove themselves at start).
	static void World()
	{
		Camera camera = new GameObject("Main Camera").AddComponent<Camera>();
		camera.transform.position = new Vector3(0f, 30f, -50f);
		Weather(camera.transform);
		RoadMapCreator level = RoadTrack("Level1", true);
		Record(level, "Straight", new Vector3(0f, 0f, 130f), 0f);
		Record(level, "Curve", new Vector3(0f, 0f, 260f), 0f);
		Record(level, "Straight", new Vector3(130f, 0f, 260f), 90f);
		level.endMapPosition = new Vector3(260f, 0f, 260f);
		level.endMapAngle = new Vector3(0f, 270f, 0f);
		RoadTrack("Level2", false);
		AICar car = new GameObject("TrafficCar").AddComponent<AICar>();
		car.gameObject.AddComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
		car.transform.position = new Vector3(4f, 0f, 20f);
		car.point = new GameObject("RoadPoint1").AddComponent<RoadPoint>();
		car.point.transform.position = new Vector3(4f, 0f, 60f);
		car.point.next = new GameObject("RoadPoint2").AddComponent<RoadPoint>();
		car.point.next.transform.position = new Vector3(4f, 0f, 120f);
	}

	// "Directional light"; "SceneChanger" with the shared materials Road, Cliff, Two, Ground, Bottom; "Weather"
	// (WhetherChange: skybox "Sky", "Water", presets Clear, Cloudy, Rain and Storm with its own skybox) with "Rain"
	// following the camera; "Snow" with its Blizzard, FastSnow and FluffySnow buttons.
	public static void Weather(Transform camera)
	{
		Light light = new GameObject("Directional light").AddComponent<Light>();
		SceneChanger changer = new GameObject("SceneChanger").AddComponent<SceneChanger>();
		changer.road = new Material { name = "Road" };
		changer.cliff = new Material { name = "Cliff" };
		changer.two = new Material { name = "Two" };
		changer.ground = new Material { name = "Ground" };
		changer.bottom = new Material { name = "Bottom" };
		WhetherChange weather = new GameObject("Weather").AddComponent<WhetherChange>();
		weather.sky = new Material { name = "Sky" };
		RenderSettings.skybox = weather.sky;
		weather.water = new Material { name = "Water" };
		weather.light = light;
		weather.weatherList = new[]
		{
			Preset(new Color(0.5f, 0.7f, 1f, 1f), 1f, false, null),
			Preset(new Color(0.6f, 0.6f, 0.65f, 1f), 0.8f, false, null),
			Preset(new Color(0.4f, 0.4f, 0.45f, 1f), 0.6f, true, null),
			Preset(new Color(0.3f, 0.3f, 0.35f, 1f), 0.5f, true, new Material { name = "StormSky" }),
		};
		weather.rain = new GameObject("Rain");
		weather.rain.SetActive(false);
		weatherFollow follow = weather.rain.AddComponent<weatherFollow>();
		follow.target = camera;
		follow.offset = new Vector3(0f, 20f, 0f);
		Snow snow = new GameObject("Snow").AddComponent<Snow>();
		snow.Blizzard = UiObject("Blizzard", snow.transform);
		snow.FastSnow = UiObject("FastSnow", snow.transform);
		snow.FluffySnow = UiObject("FluffySnow", snow.transform);
	}

	static WeatherData Preset(Color sky, float light, bool rain, Material skyBox)
	{
		return new WeatherData { skyBoxColor = sky, skyColor = sky * 0.8f, waterColor = sky * 0.6f, lightColor = Color.white, lightValue = light, rain = rain, skyBox = skyBox };
	}

	// A level root: the generator over the groups of "Road/Loader" (quotas 3 easy, 2 medium, 1 hard), rebuilding its
	// recorded pieces at start when autoCreat, and its scenery node; the start piece is recorded at the origin.
	static RoadMapCreator RoadTrack(string name, bool autoCreat)
	{
		RoadMapCreator creator = new GameObject(name).AddComponent<RoadMapCreator>();
		creator.loader = Resources.Load<GameObject>("Road/Loader").GetComponent<RoadLoader>();
		creator.autoCreat = autoCreat;
		creator.easyCount = 3;
		creator.mediumCount = 2;
		creator.hardCount = 1;
		creator.mapsName = new List<string>();
		creator.mapsPosition = new List<Vector3>();
		creator.mapsAnlge = new List<Vector3>();
		creator.gameObject.AddComponent<EasyPrefabNode>().assetPath = "Road/Scenery";
		return creator;
	}

	static void Record(RoadMapCreator creator, string piece, Vector3 position, float angle)
	{
		creator.mapsName.Add(piece);
		creator.mapsPosition.Add(position);
		creator.mapsAnlge.Add(new Vector3(0f, angle, 0f));
	}

	static MapData Turn(float x, float y, float[] rotate, params Vector2[] outMap)
	{
		return new MapData { inMap = new Vector2(x, y), outRotate = rotate, outMap = outMap };
	}

	static GameObject TurnData(string name, params MapData[] data)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<Map>().mapDatas = data;
		return go;
	}

	// A 130-unit road tile with its "Surface" renderer; the start piece leads on to +y.
	static GameObject RoadPiece(string name, bool easy, bool medium, bool hard, bool is90)
	{
		GameObject piece = new GameObject(name);
		Map map = piece.AddComponent<Map>();
		map.easy = easy;
		map.medium = medium;
		map.hard = hard;
		map.is90 = is90;
		map.outMapVec = name == "Start" ? new Vector2(0f, 1f) : Vector2.zero;
		UiObject("Surface", piece.transform).AddComponent<Renderer>();
		return piece;
	}

	// One group a scene ("scene1" … "scene4"), each of Straight, Curve and Hill between Start and End.
	static GameObject RoadPieceGroups()
	{
		GameObject loader = new GameObject("RoadLoader");
		List<RoadGroup> groups = new List<RoadGroup>();
		for (int i = 1; i <= 4; i++)
		{
			RoadGroup group = UiObject("scene" + i, loader.transform).AddComponent<RoadGroup>();
			group.roads = new List<GameObject> { Resources.Load<GameObject>("Road/Straight"), Resources.Load<GameObject>("Road/Curve"), Resources.Load<GameObject>("Road/Hill") };
			group.startRoad = Resources.Load<GameObject>("Road/Start");
			group.endRoad = Resources.Load<GameObject>("Road/End");
			groups.Add(group);
		}
		loader.AddComponent<RoadLoader>().groups = groups.ToArray();
		return loader;
	}

	// A track's scenery: placeholders "Tree1" and "Tree2" that take the scene's tree skin where ItemSkin swaps them,
	// and a lamp whose projector follows its renderer's visibility.
	static GameObject Scenery()
	{
		GameObject scenery = new GameObject("Scenery");
		for (int i = 1; i <= 2; i++)
		{
			GameObject tree = UiObject("Tree" + i, scenery.transform);
			tree.transform.localPosition = new Vector3(20f * i, 0f, 0f);
			tree.AddComponent<ItemSkin>();
		}
		GameObject lamp = UiObject("Lamp", scenery.transform);
		lamp.AddComponent<Renderer>();
		lamp.AddComponent<LampCull>().light = UiObject("LampLight", lamp.transform).AddComponent<Projector>();
		return scenery;
	}

	// The tree skins by SceneChanger.itemSkinIndex: 0 "Snowy" (a snowy pine or fir, always), 1 "Bare" (half of the places).
	static GameObject TreeSkins()
	{
		GameObject skins = new GameObject("Tree");
		ItemSkin skin = skins.AddComponent<ItemSkin>();
		skin.skinList = new[]
		{
			new ItemSkinMember { skinName = "Snowy", skinList = new[] { UiObject("SnowPine", skins.transform), UiObject("SnowFir", skins.transform) } },
			new ItemSkinMember { skinName = "Bare", skinList = new[] { UiObject("BareTree", skins.transform) }, density = 0.5f },
		};
		return skins;
	}
}
