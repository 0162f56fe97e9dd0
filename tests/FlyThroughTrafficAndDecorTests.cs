// Jobs: the fly-through camera, the AI traffic car and the decorative behaviours, run by the engine host.
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class FlyThroughTrafficAndDecorTests
{
	/// <summary>
	/// Positions come out of stepped physics and easing, so this compares them within 0.01 units
	/// rather than by exact equality, and the failure message prints both vectors.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.True(Vector3.Distance(expected, actual) < 0.01f, "expected " + expected + ", was " + actual);
	}

	/// <summary>
	/// Creates a fresh GameObject with the given name and adds T, returning the component so the
	/// caller can configure it directly.
	/// </summary>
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
		// GetComponentsInChildren also returns the Waypoints transform itself, first, so index 0
		// is the parent's position and the children follow.
		Transform[] points = EngineHost.Find("Waypoints").GetComponentsInChildren<Transform>();
		List<int> visits = new List<int>();
		// At 0.02 s a step, 5000 steps allow 100 simulated seconds; the loop ends early once one
		// more visit than there are transforms is recorded, so the expected five entries need
		// exactly four transforms.
		for (int frame = 0; frame < 5000 && visits.Count < points.Length + 1; frame++)
		{
			EngineHost.Step(0.02f);
			for (int i = 0; i < points.Length; i++)
			{
				// A point counts when the camera comes within 10 units, and only if it differs
				// from the last one recorded, so lingering near a point over many frames logs it
				// once while a later return logs it again.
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
			// P2 is parented under P1 so the registered prefab carries both points; positions are
			// set afterwards, so they are world positions.
			b.transform.SetParent(a.transform);
			a.transform.position = new Vector3(20, 0, 20);
			b.transform.position = new Vector3(20, 0, 60);
			a.next = b;
			return a.gameObject;
		});
		RoadPoint first = Resources.Load<GameObject>("TestRoad").GetComponent<RoadPoint>();
		AICar car = Make<AICar>("Car");
		Rigidbody body = car.gameObject.AddComponent<Rigidbody>();
		// The car is made at the origin and gets no collider or ground here, so freezing Y keeps
		// the body from falling away from the y = 0 plane the road points lie on.
		body.constraints = RigidbodyConstraints.FreezePositionY;
		car.point = first;
		float[] closest = { float.MaxValue, float.MaxValue };
		for (int frame = 1; frame <= 500; frame++)
		{
			EngineHost.Step(0.02f);
			// At frame 10 (0.2 s) the yaw must be 20 degrees, not the 45-degree bearing from the
			// origin to P1 at (20, 0, 20), so the heading has not yet reached the point.
			if (frame == 10)
			{
				Assert.InRange(car.transform.eulerAngles.y, 19.9f, 20.1f);
				// Only the horizontal part of the velocity is measured; it must be 10.
				Assert.InRange(new Vector3(body.velocity.x, 0, body.velocity.z).magnitude, 9.99f, 10.01f);
			}
			closest[0] = Mathf.Min(closest[0], Vector3.Distance(car.transform.position, first.transform.position));
			closest[1] = Mathf.Min(closest[1], Vector3.Distance(car.transform.position, first.next.transform.position));
		}
		Assert.True(closest[0] < 3 && closest[1] < 3);
		Assert.Null(car.point);
		// After 500 steps (10 s) the car is more than 20 past P2 at z = 60, so it keeps driving
		// once the chain runs out.
		Assert.True(car.transform.position.z > 80);

		// Overlapping points merge: the one without a next takes the other's and removes it.
		RoadPoint end = Make<RoadPoint>("End");
		RoadPoint open = Make<RoadPoint>("Open");
		RoadPoint linked = Make<RoadPoint>("Linked");
		linked.next = end;
		EngineHost.Trigger(open.gameObject, linked.gameObject, true);
		Assert.Same(end, open.next);
		// Destroying an object takes effect after the frame, hence the step; the == null check
		// uses Unity's overloaded equality, under which a destroyed object reads as null.
		EngineHost.Step(0.02f);
		Assert.True(linked == null);
	}

	[Fact]
	public void ArrowsPointAtTheirTargetsAndHideWhenNear()
	{
		EngineHost.Reset();
		Transform car = new GameObject("Car").transform;
		GameObject arrowObject = new GameObject("Arrow");
		// Adding Arrow while the object is inactive defers its enable callbacks until the object
		// is activated, after it has already been parented to the car.
		arrowObject.SetActive(false);
		arrowObject.transform.SetParent(car);
		Arrow arrow = arrowObject.AddComponent<Arrow>();
		arrowObject.SetActive(true);
		Assert.Null(arrow.transform.parent);
		EngineHost.Step(0.02f);
		// With no target set, the arrow is hidden by scaling it to zero.
		Assert.Equal(Vector3.zero, arrow.transform.localScale);

		Transform goal = new GameObject("Goal").transform;
		goal.position = new Vector3(50, 5, 0);
		arrow.target = goal;
		arrow.followtarget = car;
		arrow.offset = new Vector3(0, 3, 0);
		EngineHost.Step(0.02f);
		// The position is the follow target's position plus the offset: (0, 0, 0) + (0, 3, 0).
		Near(new Vector3(0, 3, 0), arrow.transform.position);
		// The goal at (50, 5, 0) lies along +x from the arrow, which is a yaw of 90 degrees.
		Assert.InRange(arrow.transform.eulerAngles.y, 89.9f, 90.1f);
		Assert.Equal(Vector3.one, arrow.transform.localScale);
		car.position = new Vector3(45, 0, 0);
		EngineHost.Step(0.02f);
		// With the car at (45, 0, 0), the arrow sits about 5.4 units from the goal, against about
		// 50 before, and it now hides.
		Assert.Equal(Vector3.zero, arrow.transform.localScale);

		MissionArrow mission = Make<MissionArrow>("MissionArrow");
		mission.target = car;
		mission.lookTarget = goal;
		EngineHost.Step(0.02f);
		Near(car.position, mission.transform.position);
		// The goal at (50, 5, 0) is about 7.1 units from the car, so the mission arrow hides;
		// moved 100 units away, it shows again.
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
		// From 0.2, one second at 0.5 per second gives 0.7; if both scrollers advanced the shared
		// material, it would reach 1.2, which wraps to 0.2.
		EngineHost.Run(1f);
		Assert.InRange(stripes.mainTextureOffset.y, 0.69f, 0.71f);
		EngineHost.Run(1f);
		// 0.7 + 0.5 = 1.2, which wraps to 0.2.
		Assert.InRange(stripes.mainTextureOffset.y, 0.19f, 0.21f);
		EngineHost.Run(0.5f);
		scrollers[0].gameObject.SetActive(false);
		// Half a second more would have reached 0.45; disabling the first scroller restores the
		// exact starting 0.2.
		Assert.Equal(0.2f, stripes.mainTextureOffset.y);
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
			// The handles are built inactive so that axisName is set before their enable callbacks
			// run.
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
		// nowValue ramps rather than jumping: 0.6 after 0.2 s, and 1 after a further second.
		Assert.InRange(handles[0].nowValue, 0.59f, 0.61f);
		EngineHost.Run(1f);
		Assert.Equal(1f, handles[1].nowValue);
		// With Horizontal at 1, only the light marked isRight lights up; the left light stays at
		// alpha 0.
		Assert.True(right.color.a > 0.9f);
		Assert.Equal(0f, left.color.a);
		// Without the Stop axis, the truck's velocity is left as set.
		Assert.Equal(new Vector3(0, 0, 5), machine.Rigid.velocity);

		handles[2].OnAddDown();
		EngineHost.Run(0.1f);
		// Holding Stop for 0.1 s brings the velocity to zero.
		Assert.Equal(Vector3.zero, machine.Rigid.velocity);

		// A second button on the same axis leaves it to the first when disabled.
		GameObject twin = new GameObject("Vertical2");
		twin.SetActive(false);
		twin.AddComponent<MobileButtonDirHandle>().axisName = "Vertical";
		twin.SetActive(true);
		twin.SetActive(false);
		EngineHost.Run(0.1f);
		Assert.Equal(1f, CrossPlatformInputManager.GetAxis("Vertical"));

		// The last button's end takes its axis away: the light fades.
		handles[0].gameObject.SetActive(false);
		EngineHost.Run(1f);
		// Disabling the first Vertical handle, with its twin already off, drops the right light's
		// alpha below 0.1 within a second.
		Assert.True(right.color.a < 0.1f);
	}

	[Fact]
	public void TheDecorationsActWhereTheScenesPlaceThem()
	{
		CarParkGameRule rule = TestSetup.Play(1);
		Light light = TestSetup.Get<Light>("DanceLight");
		Material sign = TestSetup.Get<Renderer>("StopSign").material;
		Material door = TestSetup.Get<Renderer>("ParkedBus/Door").material;
		Transform ram = TestSetup.Find("CrankRam").transform;
		// The colours and the ram length are captured before the crank, so the checks below only
		// need them to have changed.
		Color lightWas = light.color, signWas = sign.GetColor("_Color"), doorWas = door.GetColor("_Color");
		float length = ram.localScale.z;
		rule.uiCtrl.OnCrankDown();
		EngineHost.Run(0.5f);
		Assert.True(light.color != lightWas && sign.GetColor("_Color") != signWas && door.GetColor("_Color") != doorWas);
		// In 0.5 s of crank, the ram's z scale must shrink by more than 0.5.
		Assert.True(ram.localScale.z < length - 0.5f);
		// The follow camera culls layer 8 at 150 units.
		Assert.Equal(150f, TestSetup.Get<Camera>("FollowCamera").layerCullDistances[8]);

		EngineHost.LoadScene("World");
		EngineHost.Step(0.02f);
		Projector lamp = TestSetup.Get<LampCull>("Lamp").light;
		Assert.False(lamp.enabled);
		// The console commands switch the lamp's projector on and off by object name.
		Commands.Run("visible Lamp");
		Assert.True(lamp.enabled);
		Commands.Run("invisible Lamp");
		Assert.False(lamp.enabled);
	}
}
