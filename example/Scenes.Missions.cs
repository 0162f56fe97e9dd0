// The missions' part of the scenes: the mission steps and pickups of the level prefabs, the load parts of the truck and
// the loader (whose prefabs Scenes.Ingame.cs builds), and the park progress bar "ParkInfo". The route lies on the
// line x = 0, facing +z: loader start z 0, snow z 8..12, truck start z 20, load park z 30, cash z 38, oil z 46,
// guide points z 56 and 66 (red), bus stop z 80, final park z 100; a parked bus with ride triggers and a colour-
// cycling door beside it.
// Physics is the player's part: triggers are typed as enter/exit commands.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	static partial void RegisterMissions()
	{
		EngineHost.RegisterPrefab("ParkInfo", () =>
		{
			GameObject bar = new GameObject("ParkInfo");
			bar.AddComponent<ParkInfo>().bar = bar.AddComponent<Image>();
			return bar;
		});
	}

	static GameObject MissionPart(GameObject parent, string name, float x, float z)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent.transform, false);
		go.transform.localPosition = new Vector3(x, 0f, z);
		return go;
	}

	static T MissionPart<T>(GameObject parent, string name, float x, float z) where T : Component
	{
		return MissionPart(parent, name, x, z).AddComponent<T>();
	}

	// The truck's load bed behind the cab (tipped by TruckAni), its transfer point, and the door path on "ParkCube".
	public static void AddTruckParts(GameObject truck)
	{
		DumpTruckArea area = MissionPart<DumpTruckArea>(truck, "LoadArea", 0f, -2.5f);
		area.pitArea = MissionPart<PitArea>(area.gameObject, "Load", 0f, 0f);
		area.transfer = MissionPart(area.gameObject, "Transfer", 0f, 0f).transform;
		truck.AddComponent<TruckAni>().bed = area.transform;
		BusRoadInfo door = truck.transform.Find("ParkCube").gameObject.AddComponent<BusRoadInfo>();
		door.list = new Transform[3];
		for (int i = 0; i < 3; i++)
		{
			door.list[i] = MissionPart(truck, "DoorPath" + i, i - 2f, 0f).transform;
		}
	}

	// The snow clearer with one LoaderInfo per scene (sharing the parts), the shovel and the loader's load.
	public static void AddLoaderParts(GameObject loader)
	{
		LoaderArea shovel = MissionPart<LoaderArea>(loader, "ShovelArea", 0f, 2.5f);
		shovel.shovel = loader.GetComponentsInChildren<RotationItem>()[1];
		shovel.shovelSnowParticleSystem = new ParticleSystem[1];
		loader.AddComponent<NowGoods>();

		SnowClearer clearer = loader.AddComponent<SnowClearer>();
		clearer.userCar = loader.GetComponent<RCCCarControllerV2>();
		clearer.targetRigidbody = loader.GetComponent<Rigidbody>();
		clearer.loaderArea = shovel;
		clearer.roadCenterRoot = MissionPart(loader, "ClearerRoot", 0f, 2f).transform;
		clearer.roadCenter = MissionPart(loader, "RoadCenter", 0f, 3f).transform;
		clearer.snowRoadLeftPoint = MissionPart(loader, "RoadLeft", -1.5f, 3f).transform;
		clearer.snowRoadRightPoint = MissionPart(loader, "RoadRight", 1.5f, 3f).transform;
		clearer.particles = new[] { MissionPart<ParticleSystem>(loader, "SweepParticles", 0f, 3f) };
		RCCSkidmarks road = new GameObject("SnowRoad").AddComponent<RCCSkidmarks>();
		PitArea load = MissionPart<PitArea>(shovel.gameObject, "ShovelLoad", 0f, 0f);
		ParticleSystem run = MissionPart<ParticleSystem>(loader, "RunParticle", 0f, 0f);
		ParticleSystem down = MissionPart<ParticleSystem>(shovel.gameObject, "DownParticle", 0f, 0f);
		GameObject group = MissionPart(loader, "SceneParticles", 0f, 0f);
		clearer.loadInfos = new List<LoaderInfo>();
		for (int i = 1; i <= 4; i++)
		{
			clearer.loadInfos.Add(new LoaderInfo
			{
				id = "scene" + i, loadSkidmarks = road, scenePitArea = load, loaderRunParticle = run, loaderDownParticle = down, particleGroup = group
			});
		}
	}

	// The steps, in hierarchy order between E's start points and SuccessNode, and the objects along the route.
	public static void AddLevelSteps(GameObject root, int level)
	{
		Park(root, "LoadPark", 30f, false);

		SandMissionNode snow = MissionPart<SandMissionNode>(root, "SnowMission", 0f, 10f);
		snow.clearMission = MissionPart<ClearMission>(snow.gameObject, "SnowArea", 0f, 0f);
		for (int i = 0; i < 3; i++)
		{
			MissionPart(snow.clearMission.gameObject, "Snow" + i, 0f, 2f * i - 2f).tag = "Garbage";
		}
		MissionPart(snow.gameObject, "SnowEntry", 0f, -5f).tag = "MissionPointAreaTrigger";

		Guide(root, "Guide1", 56f, false);
		Guide(root, "Guide2", 66f, true);
		MissionPart<NoUseNode>(root, "Pass", 0f, 66f);

		ParkNode finalPark = Park(root, "FinalPark", 100f, true);
		FinalParkingPoint point = MissionPart<FinalParkingPoint>(finalPark.gameObject, "FinalParkingPoint", 0f, 0f);
		point.cube01 = MissionPart<ParkingCube>(point.gameObject, "Cube01", 0f, 2f);
		point.cube02 = MissionPart<ParkingCube>(point.gameObject, "Cube02", 0f, -2f);

		Pickup(root, "Cash1", 38f, true);
		Pickup(root, "Oil1", 46f, false);
		BusStop(root, 80f);

		GameObject bus = MissionPart(root, "ParkedBus", 8f, 20f);
		bus.AddComponent<VehicleController>();
		MissionPart<Renderer>(bus, "Door", -1.5f, 0f).gameObject.AddComponent<ColorDoor>();
		MissionPart<RideTriger>(bus, "RideDoor", -1.5f, 0f).car = bus;
		MissionPart<GoUpTriger>(bus, "GoUpStep", -1.5f, -2f).car = bus;

		MissionPart<FactoryArrowNotification>(root, "FactoryArrows", 0f, 0f);
		ArrowTriger arrowCube = MissionPart<ArrowTriger>(root, "ArrowCube", 0f, 20f);
		arrowCube.arrow = MissionPart(arrowCube.gameObject, "GuideArrow", 0f, 0f);
		arrowCube.arrow.AddComponent<Arrow>();
		arrowCube.arrow.SetActive(false);
		arrowCube.exit = MissionPart(root, "Exit", 0f, 120f);
		arrowCube.exit.SetActive(false);
	}

	// A park node: its area (centre trigger "<name>Center", scrolling arrows "effect") and the pose the car is
	// snapped onto.
	static ParkNode Park(GameObject root, string name, float z, bool isFinal)
	{
		ParkNode node = MissionPart<ParkNode>(root, name, 0f, z);
		node.isFinalPoint = isFinal;
		node.parkArea = NewParkArea(node.gameObject, name);
		node.endPosition1 = MissionPart(node.gameObject, "EndPosition", 0f, 0f);
		return node;
	}

	static ParkArea NewParkArea(GameObject parent, string name)
	{
		ParkArea area = MissionPart<ParkArea>(parent, name + "Area", 0f, 0f);
		area.Sides = new ParkTriger[0];
		area.center = MissionPart<ParkTriger>(area.gameObject, name + "Center", 0f, 0f);
		ArrowControl arrows = MissionPart<ArrowControl>(area.gameObject, "effect", 0f, 0f);
		arrows.arrow = new Material { name = "ParkArrows" };
		arrows.offsetSpeed = 0.5f;
		return area;
	}

	// A guide point; an "other" one shows red.
	static void Guide(GameObject root, string name, float z, bool isOther)
	{
		GuidePointNode guide = MissionPart<GuidePointNode>(root, name, 0f, z);
		guide.isOther = isOther;
		guide.view = MissionPart(guide.gameObject, "View", 0f, 0f);
		guide.view.AddComponent<Renderer>();
		guide.view.AddComponent<MiniMapPoint>();
	}

	static void Pickup(GameObject root, string name, float z, bool isMoney)
	{
		EatItem item = MissionPart<EatItem>(root, name, 0f, z);
		item.isMoney = isMoney;
		item.eatSound = "EatEffect";
		item.effectItem = MissionPart(item.gameObject, "effect", 0f, 0f);
		item.effectItem.SetActive(false);
	}

	// A bus stop: a park area whose BusParkMission walks the waiting dancers into the parked car, then goes; its sign
	// pulses and a light cycles its colours over the dancers.
	static void BusStop(GameObject root, float z)
	{
		GameObject stop = MissionPart(root, "BusStop", 0f, z);
		ParkArea area = NewParkArea(stop, "BusStop");
		MissionPart<Renderer>(stop, "StopSign", 4f, 0f).gameObject.AddComponent<Pai>();
		MissionPart<Light>(stop, "DanceLight", -4f, 0f).gameObject.AddComponent<LightChange>();
		BusParkMission mission = area.gameObject.AddComponent<BusParkMission>();
		mission.list = new List<DancePeople>();
		for (int i = 0; i < 6; i++)
		{
			DancePeople people = MissionPart<DancePeople>(stop, "Passenger" + i, -4f, i - 2.5f);
			people.gameObject.AddComponent<Animator>();
			mission.list.Add(people);
		}
	}
}
