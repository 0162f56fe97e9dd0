// Area A jobs: the fly-through camera, the AI traffic car and the decorative behaviours, run by the engine host.
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class AreaATests
{
	static void Near(Color expected, Color actual)
	{
		Assert.True(Mathf.Abs(expected.r - actual.r) < 0.02f && Mathf.Abs(expected.g - actual.g) < 0.02f && Mathf.Abs(expected.b - actual.b) < 0.02f,
			"expected " + expected + ", was " + actual);
	}

	static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True(Vector3.Distance(expected, actual) < 0.01f, "expected " + expected + ", was " + actual);
	}

	static T Make<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	[Fact]
	public void CoverCameraFliesRoundItsWaypointsAndLoops()
	{
		EngineHost.Reset();
		Scenes.Register();
		EngineHost.LoadScene("Cover");
		Transform cam = EngineHost.Find("Main Camera").transform;
		Transform[] points = EngineHost.Find("Waypoints").GetComponentsInChildren<Transform>();
		List<int> visits = new List<int>();
		for (int frame = 0; frame < 5000 && visits.Count < points.Length + 1; frame++)
		{
			EngineHost.Step(0.02f);
			for (int i = 0; i < points.Length; i++)
			{
				if (Vector3.Distance(cam.position, points[i].position) < 10 && (visits.Count == 0 || visits[visits.Count - 1] != i))
				{
					visits.Add(i);
				}
			}
		}
		Assert.Equal(new[] { 0, 1, 2, 3, 0 }, visits);
	}

	[Fact]
	public void TrafficCarTurnsTowardAndPassesItsRoadPoints()
	{
		EngineHost.Reset();
		// The chain is an asset: scene road points remove themselves at Start.
		EngineHost.RegisterPrefab("TestRoad", () =>
		{
			RoadPoint a = Make<RoadPoint>("P1");
			RoadPoint b = Make<RoadPoint>("P2");
			b.transform.SetParent(a.transform);
			a.transform.position = new Vector3(20, 0, 20);
			b.transform.position = new Vector3(20, 0, 60);
			a.next = b;
			return a.gameObject;
		});
		RoadPoint first = Resources.Load<GameObject>("TestRoad").GetComponent<RoadPoint>();
		AICar car = Make<AICar>("Car");
		Rigidbody body = car.gameObject.AddComponent<Rigidbody>();
		car.point = first;
		float[] closest = { float.MaxValue, float.MaxValue };
		for (int frame = 1; frame <= 500; frame++)
		{
			EngineHost.Step(0.02f);
			// The test plays the physics engine: the ground holds the car, which moves by the level part of its velocity.
			car.transform.position += new Vector3(body.velocity.x, 0, body.velocity.z) * 0.02f;
			if (frame == 10)
			{
				Assert.InRange(car.transform.eulerAngles.y, 19.9f, 20.1f);
				Assert.InRange(new Vector3(body.velocity.x, 0, body.velocity.z).magnitude, 9.99f, 10.01f);
			}
			closest[0] = Mathf.Min(closest[0], Vector3.Distance(car.transform.position, first.transform.position));
			closest[1] = Mathf.Min(closest[1], Vector3.Distance(car.transform.position, first.next.transform.position));
		}
		Assert.True(closest[0] < 3 && closest[1] < 3);
		Assert.Null(car.point);
		Assert.True(car.transform.position.z > 80);

		// Overlapping points merge: the one without a next takes the other's and removes it.
		RoadPoint end = Make<RoadPoint>("End");
		RoadPoint open = Make<RoadPoint>("Open");
		RoadPoint linked = Make<RoadPoint>("Linked");
		linked.next = end;
		EngineHost.Trigger(open.gameObject, linked.gameObject, true);
		Assert.Same(end, open.next);
		EngineHost.Step(0.02f);
		Assert.True(linked == null);
	}

	[Fact]
	public void LightDoorAndMarkerColoursFollowTheirLoopingTweens()
	{
		EngineHost.Reset();
		Light light = Make<Light>("Light");
		light.gameObject.AddComponent<LightChange>();
		Renderer door = Make<Renderer>("Door");
		door.gameObject.AddComponent<ColorDoor>();
		Renderer marker = Make<Renderer>("Marker");
		marker.gameObject.AddComponent<Pai>();
		// Keyed by tenths of a second: the light yoyos red, green, blue; the door restarts red, green, yellow every 0.9 s;
		// the marker pulses to half white and back over 1.6 s.
		Dictionary<int, Color> lightAt = new Dictionary<int, Color> { { 5, Color.red }, { 10, Color.green }, { 15, Color.blue }, { 20, Color.green }, { 25, Color.red } };
		Dictionary<int, Color> doorAt = new Dictionary<int, Color> { { 3, Color.red * 0.5f }, { 6, Color.green * 0.5f }, { 12, Color.red * 0.5f }, { 15, Color.green * 0.5f } };
		Dictionary<int, float> markerAt = new Dictionary<int, float> { { 4, 0.25f }, { 8, 0.5f }, { 12, 0.25f }, { 16, 0 } };
		for (int tenth = 1; tenth <= 25; tenth++)
		{
			EngineHost.Run(0.1f, 0.01f);
			if (lightAt.ContainsKey(tenth))
			{
				Near(lightAt[tenth], light.color);
			}
			if (doorAt.ContainsKey(tenth))
			{
				Near(doorAt[tenth], door.material.GetColor("_Color"));
			}
			if (markerAt.ContainsKey(tenth))
			{
				float v = markerAt[tenth];
				Near(new Color(v, v, v, v), marker.material.GetColor("_Color"));
			}
		}
	}

	[Fact]
	public void ArrowsPointAtTheirTargetsAndHideWhenNear()
	{
		EngineHost.Reset();
		Transform car = new GameObject("Car").transform;
		GameObject arrowObject = new GameObject("Arrow");
		arrowObject.SetActive(false);
		arrowObject.transform.SetParent(car);
		Arrow arrow = arrowObject.AddComponent<Arrow>();
		arrowObject.SetActive(true);
		Assert.Null(arrow.transform.parent);
		EngineHost.Step(0.02f);
		Assert.Equal(Vector3.zero, arrow.transform.localScale);

		Transform goal = new GameObject("Goal").transform;
		goal.position = new Vector3(50, 5, 0);
		arrow.target = goal;
		arrow.followtarget = car;
		arrow.offset = new Vector3(0, 3, 0);
		EngineHost.Step(0.02f);
		Near(new Vector3(0, 3, 0), arrow.transform.position);
		Assert.InRange(arrow.transform.eulerAngles.y, 89.9f, 90.1f);
		Assert.Equal(Vector3.one, arrow.transform.localScale);
		car.position = new Vector3(45, 0, 0);
		EngineHost.Step(0.02f);
		Assert.Equal(Vector3.zero, arrow.transform.localScale);

		MissionArrow mission = Make<MissionArrow>("MissionArrow");
		mission.target = car;
		mission.lookTarget = goal;
		EngineHost.Step(0.02f);
		Near(car.position, mission.transform.position);
		Assert.Equal(Vector3.zero, mission.transform.localScale);
		goal.position = new Vector3(45, 0, 100);
		EngineHost.Step(0.02f);
		Assert.Equal(Vector3.one, mission.transform.localScale);
		mission.show = false;
		EngineHost.Step(0.02f);
		Assert.Equal(Vector3.zero, mission.transform.localScale);

		// Two arrows on one material scroll it once, wrapping at 1; the first one's end puts it back.
		Material stripes = new Material();
		stripes.mainTextureOffset = new Vector2(0, 0.2f);
		ArrowControl[] scrollers = new ArrowControl[2];
		for (int i = 0; i < 2; i++)
		{
			GameObject go = new GameObject("Stripes" + i);
			go.SetActive(false);
			scrollers[i] = go.AddComponent<ArrowControl>();
			scrollers[i].arrow = stripes;
			scrollers[i].offsetSpeed = 0.5f;
			go.SetActive(true);
		}
		EngineHost.Run(1f);
		Assert.InRange(stripes.mainTextureOffset.y, 0.69f, 0.71f);
		EngineHost.Run(1f);
		Assert.InRange(stripes.mainTextureOffset.y, 0.19f, 0.21f);
		EngineHost.Run(0.5f);
		scrollers[0].gameObject.SetActive(false);
		Assert.Equal(0.2f, stripes.mainTextureOffset.y);
	}

	[Fact]
	public void FollowersKeepToTheirTargets()
	{
		EngineHost.Reset();
		Transform from = new GameObject("From").transform;
		Transform to = new GameObject("To").transform;
		to.position = new Vector3(0, 0, 10);
		GameObject beamObject = new GameObject("Beam");
		beamObject.SetActive(false);
		LookTarget beam = beamObject.AddComponent<LookTarget>();
		beam.target = to;
		beam.positionTarget = from;
		beam.positionOffset = new Vector3(1, 0, 0);
		beam.scaleZ = true;
		beam.unitLength = 2;
		beamObject.SetActive(true);
		weatherFollow rain = Make<weatherFollow>("Rain");
		rain.target = to;
		rain.offset = new Vector3(0, 20, 0);
		EngineHost.Step(0.02f);
		Near(new Vector3(1, 0, 0), beam.transform.position);
		Near((to.position - beam.transform.position).normalized, beam.transform.forward);
		Near(new Vector3(1, 1, 5), beam.transform.localScale);
		Near(new Vector3(0, 20, 10), rain.transform.position);
		to.position = new Vector3(30, 0, 0);
		EngineHost.Step(0.02f);
		Near(new Vector3(1, 1, 15), beam.transform.localScale);
		Near(new Vector3(30, 20, 0), rain.transform.position);
	}

	[Fact]
	public void OnScreenButtonsDriveTheAxesThatLightsAndBrakeRead()
	{
		EngineHost.Reset();
		MobileButtonDirHandle[] handles = new MobileButtonDirHandle[3];
		string[] axes = { "Vertical", "Horizontal", "Stop" };
		for (int i = 0; i < 3; i++)
		{
			GameObject go = new GameObject(axes[i]);
			go.SetActive(false);
			handles[i] = go.AddComponent<MobileButtonDirHandle>();
			handles[i].axisName = axes[i];
			go.SetActive(true);
		}
		SpriteRenderer right = Make<SpriteRenderer>("RightLight");
		SpriteRenderer left = Make<SpriteRenderer>("LeftLight");
		right.color = left.color = new Color(1, 1, 1, 0);
		right.gameObject.AddComponent<BackLight>().isRight = true;
		left.gameObject.AddComponent<BackLight>();
		CarMachine machine = Make<CarMachine>("Truck");
		machine.gameObject.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 5);

		handles[0].OnAddDown();
		handles[1].OnAddDown();
		EngineHost.Run(0.2f);
		Assert.InRange(handles[0].nowValue, 0.59f, 0.61f);
		EngineHost.Run(1f);
		Assert.Equal(1f, handles[1].nowValue);
		Assert.True(right.color.a > 0.9f);
		Assert.Equal(0f, left.color.a);
		Assert.Equal(new Vector3(0, 0, 5), machine.Rigid.velocity);

		handles[2].OnAddDown();
		EngineHost.Run(0.1f);
		Assert.Equal(Vector3.zero, machine.Rigid.velocity);

		// A button's end takes its axis away: the light fades.
		handles[0].gameObject.SetActive(false);
		EngineHost.Run(1f);
		Assert.True(right.color.a < 0.1f);
	}

	[Fact]
	public void LampCullingAndSnowButtonsSwitchTheirObjects()
	{
		EngineHost.Reset();
		GameObject lamp = new GameObject("Lamp");
		lamp.SetActive(false);
		Projector projector = lamp.AddComponent<Projector>();
		lamp.AddComponent<LampCull>().light = projector;
		lamp.SetActive(true);
		EngineHost.Step(0.02f);
		Assert.False(projector.enabled);
		EngineHost.SetVisible(lamp, true);
		Assert.True(projector.enabled);
		EngineHost.SetVisible(lamp, false);
		Assert.False(projector.enabled);

		GameObject eye = new GameObject("Eye");
		eye.SetActive(false);
		Camera camera = eye.AddComponent<Camera>();
		CameraCullByDistanceWithLayer cull = eye.AddComponent<CameraCullByDistanceWithLayer>();
		cull.cullDistance[3] = 50;
		eye.SetActive(true);
		EngineHost.Step(0.02f);
		Assert.Equal(50f, camera.layerCullDistances[3]);
		cull.FreashData();
		Assert.Equal(camera.farClipPlane, camera.layerCullDistances[0]);

		GameObject[] effects = new GameObject[3];
		string[] names = { "Blizzard", "FastSnow", "FluffySnow" };
		GameObject weather = new GameObject("Weather");
		weather.SetActive(false);
		Snow snow = weather.AddComponent<Snow>();
		for (int i = 0; i < 3; i++)
		{
			effects[i] = new GameObject(names[i]);
			new GameObject("Flakes").transform.SetParent(effects[i].transform);
		}
		snow.Blizzard = effects[0];
		snow.FastSnow = effects[1];
		snow.FluffySnow = effects[2];
		weather.SetActive(true);
		EngineHost.Step(0.02f);
		Assert.All(effects, e => Assert.False(e.activeSelf));
		GUILayout.HostClick = "FastSnow";
		EngineHost.Step(0.02f);
		Assert.True(effects[1].activeSelf && effects[1].transform.GetChild(0).gameObject.activeSelf);
		Assert.False(effects[0].activeSelf || effects[2].activeSelf);
		GUILayout.HostClick = "Close";
		EngineHost.Step(0.02f);
		Assert.All(effects, e => Assert.False(e.activeSelf));
	}
}
