// Area F's part of the scenes: the mission steps and pickups of the level prefabs, the load parts of the truck and
// the loader (their prefabs are built in Scenes.Ingame.cs), and the park progress bar "ParkInfo". All on the
// line x = 0, facing +z: loader start z 0, snow z 8..12, truck start z 20, load park z 30, cash z 38, oil z 46,
// guide points z 56 and 66 (red), bus stop z 80, final park z 100. Physics is the player's part: triggers are typed as
// enter/exit commands.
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

	static GameObject Part(GameObject parent, string name, float x, float z)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent.transform, false);
		go.transform.localPosition = new Vector3(x, 0f, z);
		return go;
	}

	static T Part<T>(GameObject parent, string name, float x, float z) where T : Component
	{
		return Part(parent, name, x, z).AddComponent<T>();
	}

	// The truck's load bed behind the cab (tipped by TruckAni), its transfer point, and the door path on "ParkCube".
	public static void AddTruckParts(GameObject truck)
	{
		DumpTruckArea area = Part<DumpTruckArea>(truck, "LoadArea", 0f, -2.5f);
		area.pitArea = Part<PitArea>(area.gameObject, "Load", 0f, 0f);
		area.transfer = Part(area.gameObject, "Transfer", 0f, 0f).transform;
		truck.AddComponent<TruckAni>().bed = area.transform;
		BusRoadInfo door = truck.transform.Find("ParkCube").gameObject.AddComponent<BusRoadInfo>();
		door.list = new[] { Part(truck, "DoorPath0", -2f, 0f).transform, Part(truck, "DoorPath1", -1f, 0f).transform, Part(truck, "DoorPath2", 0f, 0f).transform };
	}

	// The snow clearer with one LoaderInfo per scene (sharing the parts), the shovel and the loader's load.
	public static void AddLoaderParts(GameObject loader)
	{
		LoaderArea shovel = Part<LoaderArea>(loader, "ShovelArea", 0f, 2.5f);
		shovel.shovel = loader.GetComponentsInChildren<RotationItem>()[1];
		shovel.shovelSnowParticleSystem = new ParticleSystem[1];
		loader.AddComponent<NowGoods>();

		SnowClearer clearer = loader.AddComponent<SnowClearer>();
		clearer.userCar = loader.GetComponent<RCCCarControllerV2>();
		clearer.targetRigidbody = loader.GetComponent<Rigidbody>();
		clearer.loaderArea = shovel;
		clearer.roadCenterRoot = Part(loader, "ClearerRoot", 0f, 2f).transform;
		clearer.roadCenter = Part(loader, "RoadCenter", 0f, 3f).transform;
		clearer.snowRoadLeftPoint = Part(loader, "RoadLeft", -1.5f, 3f).transform;
		clearer.snowRoadRightPoint = Part(loader, "RoadRight", 1.5f, 3f).transform;
		clearer.particles = new[] { Part<ParticleSystem>(loader, "SweepParticles", 0f, 3f) };
		RCCSkidmarks road = new GameObject("SnowRoad").AddComponent<RCCSkidmarks>();
		PitArea load = Part<PitArea>(shovel.gameObject, "ShovelLoad", 0f, 0f);
		ParticleSystem run = Part<ParticleSystem>(loader, "RunParticle", 0f, 0f);
		ParticleSystem down = Part<ParticleSystem>(shovel.gameObject, "DownParticle", 0f, 0f);
		GameObject group = Part(loader, "SceneParticles", 0f, 0f);
		clearer.loadInfos = new List<LoaderInfo>();
		for (int i = 1; i <= 4; i++)
		{
			clearer.loadInfos.Add(new LoaderInfo { id = "scene" + i, loadSkidmarks = road, scenePitArea = load, loaderRunParticle = run, loaderDownParticle = down, particleGroup = group });
		}
	}

	// The steps, in hierarchy order between E's start points and SuccessNode, and the objects along the route.
	public static void AddLevelSteps(GameObject root, int level)
	{
		ParkNode loadPark = Park(root, "LoadPark", 30f, false);

		SandMissionNode snow = Part<SandMissionNode>(root, "SnowMission", 0f, 10f);
		snow.clearMission = Part<ClearMission>(snow.gameObject, "SnowArea", 0f, 0f);
		for (int i = 0; i < 3; i++)
		{
			Part(snow.clearMission.gameObject, "Snow" + i, 0f, 2f * i - 2f).tag = "Garbage";
		}

		Guide(root, "Guide1", 56f, false);
		Guide(root, "Guide2", 66f, true);

		ParkNode finalPark = Park(root, "FinalPark", 100f, true);
		FinalParkingPoint point = Part<FinalParkingPoint>(finalPark.gameObject, "FinalParkingPoint", 0f, 0f);
		point.cube01 = Part<ParkingCube>(point.gameObject, "Cube01", 0f, 2f);
		point.cube02 = Part<ParkingCube>(point.gameObject, "Cube02", 0f, -2f);

		Pickup(root, "Cash1", 38f, true);
		Pickup(root, "Oil1", 46f, false);
		BusStop(root, 80f);

		GameObject bus = Part(root, "ParkedBus", 8f, 20f);
		bus.AddComponent<VehicleController>();
		Part<RideTriger>(bus, "RideDoor", -1.5f, 0f).car = bus;
		Part<GoUpTriger>(bus, "GoUpStep", -1.5f, -2f).car = bus;

		ArrowTriger arrowCube = Part<ArrowTriger>(root, "ArrowCube", 0f, 20f);
		arrowCube.arrow = Part(arrowCube.gameObject, "GuideArrow", 0f, 0f);
		arrowCube.arrow.AddComponent<Arrow>();
		arrowCube.arrow.SetActive(false);
		arrowCube.exit = Part(root, "Exit", 0f, 120f);
		arrowCube.exit.SetActive(false);
	}

	// A park node: its area (centre trigger "<name>Center", "effect") and the pose the car is snapped onto.
	static ParkNode Park(GameObject root, string name, float z, bool isFinal)
	{
		ParkNode node = Part<ParkNode>(root, name, 0f, z);
		node.isFinalPoint = isFinal;
		node.parkArea = ParkArea(node.gameObject, name);
		node.endPosition1 = Part(node.gameObject, "EndPosition", 0f, 0f);
		return node;
	}

	static ParkArea ParkArea(GameObject parent, string name)
	{
		ParkArea area = Part<ParkArea>(parent, name + "Area", 0f, 0f);
		area.Sides = new ParkTriger[0];
		area.center = Part<ParkTriger>(area.gameObject, name + "Center", 0f, 0f);
		Part(area.gameObject, "effect", 0f, 0f);
		return area;
	}

	// A guide point; an "other" one shows red.
	static void Guide(GameObject root, string name, float z, bool isOther)
	{
		GuidePointNode guide = Part<GuidePointNode>(root, name, 0f, z);
		guide.isOther = isOther;
		guide.view = Part(guide.gameObject, "View", 0f, 0f);
		guide.view.AddComponent<Renderer>();
		guide.view.AddComponent<MiniMapPoint>();
	}

	static void Pickup(GameObject root, string name, float z, bool isMoney)
	{
		EatItem item = Part<EatItem>(root, name, 0f, z);
		item.isMoney = isMoney;
		item.eatSound = "EatEffect";
		item.effectItem = Part(item.gameObject, "effect", 0f, 0f);
		item.effectItem.SetActive(false);
	}

	// A bus stop: a park area whose BusParkMission walks the waiting dancers into the parked car, then goes.
	static void BusStop(GameObject root, float z)
	{
		GameObject stop = Part(root, "BusStop", 0f, z);
		ParkArea area = ParkArea(stop, "BusStop");
		BusParkMission mission = area.gameObject.AddComponent<BusParkMission>();
		mission.list = new List<DancePeople>();
		for (int i = 0; i < 6; i++)
		{
			DancePeople people = Part<DancePeople>(stop, "Passenger" + i, -4f, i - 2.5f);
			people.gameObject.AddComponent<Animator>();
			mission.list.Add(people);
		}
	}
}
