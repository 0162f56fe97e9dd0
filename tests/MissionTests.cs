// The missions, played in the example's level (level 3: no tutorial tips): clear snow with the loader, load the
// truck, park and dump at the final point, guidance, pickups, bus passengers and ride keys; then the rules those
// rest on. Physics is the test's part: it moves objects and sends the triggers.
using UnityEngine;
using Xunit;
using static TestSetup;

/// <summary>
/// Plays level 3 by moving objects, firing triggers through EngineHost.Trigger and advancing time
/// with EngineHost.Run, then reads the game rule's fields to check each mission step. Every test
/// begins with Play(3), which resets the shared host, so no test depends on another. The private
/// helpers stack in order: ParkForLoading hands control from the truck to the loader;
/// ShovelOverTheTruck adds a finished snow job and puts the loader over the truck's bed;
/// SkipLoading ends both loading jobs so the guide points come next. Each Run duration puts the
/// following asserts before or after one of the game's timed steps, so changing a duration can move
/// an assert to the other side of that step.
/// </summary>
public class MissionTests
{
	/// <summary>
	/// Fires the named trigger with the other object as the collider; the true flag makes it an
	/// enter, and the tests pass false to EngineHost.Trigger for an exit.
	/// </summary>
	static void Enter(string trigger, GameObject other)
	{
		EngineHost.Trigger(Find(trigger), other, true);
	}

	// The level's first step: the truck parks at the load park, which hands over to the loader.
	static void ParkForLoading(CarParkGameRule rule)
	{
		// The truck must be the driven vehicle before the park trigger fires, because the park
		// reacts to the car that enters it.
		rule.ChangeToTruck();
		Enter("LoadParkCenter", Find("ParkCube"));
		// 3.5 seconds lets the park finish counting the stay and hand control to the loader, which
		// the first test confirms through canControl.
		EngineHost.Run(3.5f);
	}

	// The snow is cleared (the path the clear-snow job takes) and the loader is brought over the truck's bed.
	static void ShovelOverTheTruck(CarParkGameRule rule)
	{
		ParkForLoading(rule);
		// Sets the clear job as done without driving over each snow piece; the short Run lets the
		// rule react before the loader is moved.
		Get<ClearMission>("SnowArea").clearOver = true;
		EngineHost.Run(0.1f);
		// At z 24 the shovel is inside the truck's dump area; the shovel-range test shows z 22
		// still counts as inside and z 20 as outside.
		rule.userLoader.transform.position = new Vector3(0, 0, 24);
		EngineHost.Run(0.1f);
	}

	// The loading step is done (the clear-snow and load-the-truck jobs), so the guide points come next.
	static void SkipLoading()
	{
		Get<ClearMission>("SnowArea").clearOver = true;
		EngineHost.Run(0.1f);
		// Ends the snow mission node without tipping the shovel, so Guide1 becomes the next
		// target.
		Get<SandMissionNode>("SnowMission").MissionComplete();
	}

	[Fact]
	public void TheOpenClearerClearsTheSnowAreaAndFillsTheShovel()
	{
		CarParkGameRule rule = Play(3);
		ParkForLoading(rule);
		bool relayed = false;
		// The flag shows that the arrow notification's event is raised when the clear job ends.
		Get<FactoryArrowNotification>("FactoryArrows").loaderClearMissionOverEvent.AddListener(() => relayed = true);
		Assert.True(rule.userLoader.canControl);
		Assert.Contains(Find("SnowArea").transform, rule.ingameMission.mainTarget);

		// CrankDown opens the clearer and OnAddDown presses the vertical direction button before
		// the loader enters the snow.
		Commands.Run("click CrankDown");
		Get<MobileButtonDirHandle>("Vertical").OnAddDown();
		Enter("Snow0", rule.userLoader.gameObject);
		// After 1.5 s the clearing has started (marks, particles) but is not over; the next 1.5 s
		// finishes it.
		EngineHost.Run(1.5f);
		Assert.True(rule.loaderSnowClearer.inOpen);
		Assert.NotEmpty(rule.loaderSnowClearer.snowRoadSkidmarks.marks);
		Assert.True(Find("SweepParticles").activeSelf);
		Assert.False(Get<ClearMission>("SnowArea").clearOver);

		EngineHost.Run(1.5f);
		// Finishing hides the area, fills the shovel to 1, and moves the mission to number 1 with
		// the truck's transfer as the target.
		Assert.True(Get<ClearMission>("SnowArea").clearOver);
		Assert.False(Find("SnowArea").activeSelf);
		Assert.True(rule.loaderSnowClearer.shovelFull);
		Assert.Equal(1f, rule.loaderShovelArea.pitArea.value);
		Assert.True(rule.userDumpArea.transfer.gameObject.activeSelf);
		Assert.Equal(1, rule.ingameMission.nowmMissionNumber);
		Assert.Contains(rule.userDumpArea.transfer, rule.ingameMission.mainTarget);
		Assert.True(relayed);

		// A clearer that wakes with the rule set, while the truck drives, places its particle from the start.
		SnowClearer template = Resources.Load<GameObject>("Bus/Loader").GetComponent<SnowClearer>();
		// Fields set on the loaded prefab are copied to the instance, so its wake already sees the
		// rule and a particle prefab; with the truck driving, its snow target is its own
		// transform.
		template.gameRule = rule;
		template.snowParticlePrefab = new GameObject("SnowParticle").AddComponent<ParticleSystem>();
		rule.ChangeToTruck();
		SnowClearer woken = Object.Instantiate(template);
		Assert.Equal(woken.transform, woken.nowSnowTarget);
		Assert.NotNull(woken.snowParticle);
	}

	[Fact]
	public void TheFullShovelTippedOverTheTruckFillsItThenTheLoaderDrivesAgain()
	{
		CarParkGameRule rule = Play(3);
		ShovelOverTheTruck(rule);
		// Over the bed the loader cannot drive and the shovel UI is shown, so the load is tipped
		// only through ShovelDown.
		Assert.True(rule.loaderShovelArea.inDumpArea);
		Assert.False(rule.userLoader.canControl);
		Assert.True(rule.uiCtrl.ShovelObj.activeSelf);

		Commands.Run("click ShovelDown");
		// After 4 s the shovel is empty; the truck is checked in a range that allows a fill just
		// under 1.
		EngineHost.Run(4f);
		Assert.Equal(0f, rule.loaderShovelArea.pitArea.value);
		Assert.InRange(rule.userDumpArea.pitArea.value, 0.99f, 1f);
		// An empty shovel ends the snow mission, gives the loader back its control and opens
		// Guide1.
		Assert.False(Get<SandMissionNode>("SnowMission").isActive);
		Assert.True(rule.userLoader.canControl);
		Assert.False(rule.loaderSnowClearer.shovelFull);
		Assert.False(rule.userDumpArea.transfer.gameObject.activeSelf);
		Assert.True(Get<GuidePointNode>("Guide1").isActive);
	}

	[Fact]
	public void TheTruckParkedAtTheFinalPointDumpsItsLoadAndTheLevelIsWon()
	{
		CarParkGameRule rule = Play(3);
		ParkForLoading(rule);
		// The load park places the truck at (0,0,30).
		Assert.Equal(new Vector3(0, 0, 30), rule.userCar.transform.position);
		SkipLoading();
		rule.ChangeToTruck();
		// Both guide points must be passed for the final park to become active.
		Enter("Guide1", Find("ParkCube"));
		Enter("Guide2", Find("ParkCube"));
		Assert.True(Get<ParkNode>("FinalPark").isActive);
		// FreshValue(1) fills the truck directly, so there is a full load to dump.
		rule.userDumpArea.pitArea.FreshValue(1);

		// The truck starts off centre at (0.5,0,97); after 1.2 s the park has moved it to
		// (0,0,100) and shows a ParkInfo clone, which is gone 1.5 s later when the unload button
		// appears.
		rule.userCar.transform.position = new Vector3(0.5f, 0, 97);
		Enter("FinalParkCenter", Find("ParkCube"));
		EngineHost.Run(1.2f);
		Assert.Equal(new Vector3(0, 0, 100), rule.userCar.transform.position);
		Assert.NotNull(Find("ParkInfo(Clone)"));
		EngineHost.Run(1.5f);
		Assert.Null(Find("ParkInfo(Clone)"));
		Assert.False(rule.userCar.canControl);
		Assert.True(rule.unloadBtn.gameObject.activeSelf);

		Commands.Run("click UnloadButton");
		// At 2.5 s the load is partway out and unLoadOver is still false; 2 s more empties it,
		// counts one mission and sets hasWin.
		EngineHost.Run(2.5f);
		Assert.InRange(rule.userDumpArea.pitArea.value, 0.1f, 0.9f);
		Assert.False(rule.unLoadOver);
		EngineHost.Run(2f);
		Assert.Equal(0f, rule.userDumpArea.pitArea.value);
		Assert.True(rule.unLoadOver);
		Assert.Equal(1, rule.missionCount);
		Assert.True(rule.hasWin);
		// The win panel and the saved completed flag come after a further delay.
		EngineHost.Run(2.5f);
		Assert.True(rule.uiCtrl.win.activeSelf);
		Assert.True(Main.Sington().GetNowLevelData(3).isCompleted);
	}

	[Fact]
	public void TheArrowFollowsTheNearestTargetAndGuidePointsPayOnTheTruck()
	{
		CarParkGameRule rule = Play(3);
		// Before any step the arrow looks at the load park, and the park area's arrow texture is
		// scrolling (offset y above 0).
		EngineHost.Run(1f);
		Assert.Equal(Find("LoadPark").transform, rule.arrow.lookTarget);
		Assert.True(Find("LoadParkArea").GetComponentsInChildren<ArrowControl>()[0].arrow.mainTextureOffset.y > 0);
		// ChangeToLookOther is undone within 2 s: arrowLookOther is false again and the target is
		// still the load park.
		rule.ChangeToLookOther();
		EngineHost.Run(2f);
		Assert.False(rule.arrowLookOther);
		Assert.Equal(Find("LoadPark").transform, rule.arrow.lookTarget);

		// The enter trigger shows the guide arrow and the exit trigger (false) hides it.
		Enter("ArrowCube", rule.userCar.gameObject);
		Assert.True(Find("GuideArrow").activeSelf);
		EngineHost.Trigger(Find("ArrowCube"), rule.userCar.gameObject, false);
		Assert.False(Find("GuideArrow").activeSelf);

		ParkForLoading(rule);
		SkipLoading();
		GuidePointNode guide = Get<GuidePointNode>("Guide1");
		Assert.True(guide.view.activeSelf);
		EngineHost.Run(1f);
		Assert.Equal(guide.transform, rule.arrow.lookTarget);
		// Money is read before Guide1 is taken so the assert can check a credit of exactly 100.
		int money = Main.Sington().GetUserData().money;
		// Taking Guide1 hides it, counts one eaten item and colours Guide2's minimap point red;
		// after 1.5 s the arrow has moved on to Guide2.
		Enter("Guide1", Find("ParkCube"));
		Assert.False(guide.isActive);
		Assert.False(guide.view.activeSelf);
		Assert.Equal(1, rule.eatNum);
		Assert.Equal(Color.red, Get<GuidePointNode>("Guide2").view.GetComponent<MiniMapPoint>().uiColor);
		EngineHost.Run(1.5f);
		Assert.Equal(Find("Guide2").transform, rule.arrow.lookTarget);
		Assert.Equal(money + 100, Main.Sington().GetUserData().money);
	}

	[Fact]
	public void PickupsGiveTheTruckCashAndFuel()
	{
		CarParkGameRule rule = Play(3);
		int money = Main.Sington().GetUserData().money;
		// Fuel at 50 makes the oil pickup's gain visible: 50 becomes 60.
		OilAdder.GetSington().oilPercent = 50;
		// The effect child is taken first, because Cash1 itself is gone after the pickup.
		GameObject cashEffect = Find("Cash1").transform.Find("effect").gameObject;
		Enter("Cash1", rule.userCar.gameObject);
		Enter("Oil1", rule.userCar.gameObject);
		EngineHost.Run(1.5f);
		Assert.Null(Find("Cash1"));
		Assert.Null(Find("Oil1"));
		Assert.True(cashEffect.activeSelf);
		Assert.Equal(1, rule.eatNum);
		Assert.Equal(money + 100, Main.Sington().GetUserData().money);
		Assert.Equal(60f, OilAdder.GetSington().oilPercent);
	}

	[Fact]
	public void PassengersBoardAtTheBusStopAndTheRideKeysToggleTheParkedBus()
	{
		CarParkGameRule rule = Play(3);
		rule.ChangeToTruck();
		BusParkMission stop = Get<BusParkMission>("BusStopArea");
		// The stop holds two or three passengers.
		Assert.InRange(stop.list.Count, 2, 3);
		Enter("BusStopCenter", Find("ParkCube"));
		// After 2.1 s the bus is held and the first passenger walks; 8 s later the stop is
		// removed, control is back and missionCount reads -1.
		EngineHost.Run(2.1f);
		Assert.False(rule.userCar.canControl);
		Assert.Equal("IdleWalk", stop.list[0].GetComponent<Animator>().HostState);
		EngineHost.Run(8f);
		Assert.Null(Find("BusStop"));
		Assert.True(rule.userCar.canControl);
		Assert.Equal(-1, rule.missionCount);

		VehicleController bus = Get<VehicleController>("ParkedBus");
		// V away from the ride door leaves the parked bus unusable; inside RideDoor's trigger V
		// makes it usable and C makes it unusable again.
		Commands.Run("key V");
		EngineHost.Run(0.6f);
		Assert.False(bus.isCanUse);
		Enter("RideDoor", Find("ParkCube"));
		Commands.Run("key V");
		EngineHost.Run(0.6f);
		Assert.True(bus.isCanUse);
		Commands.Run("key C");
		EngineHost.Run(0.6f);
		Assert.False(bus.isCanUse);
	}

	[Fact]
	public void SnowIsClearedOnlyByTheOpenClearerOnItsOwnArea()
	{
		CarParkGameRule rule = Play(3);
		ParkForLoading(rule);
		GameObject snow = Find("Snow1");
		// With the clearer still closed, entering the area clears nothing.
		rule.userLoader.transform.position = new Vector3(0, 0, 7);
		Enter("Snow0", rule.userLoader.gameObject);
		EngineHost.Run(0.1f);
		Assert.True(snow.activeSelf);

		Commands.Run("click CrankDown");
		// With the mission cleared, an open clearer clears nothing either; entering Snow0 again
		// sets the mission, and only then does Snow1 go.
		rule.loaderSnowClearer.currentMission = null;
		EngineHost.Run(0.1f);
		Assert.True(snow.activeSelf);

		Enter("Snow0", rule.userLoader.gameObject);
		EngineHost.Run(0.1f);
		Assert.False(snow.activeSelf);
		// Snow2 stays and the area is not over, so one step does not clear the whole area.
		Assert.True(Find("Snow2").activeSelf);
		Assert.False(Get<ClearMission>("SnowArea").clearOver);
	}

	[Fact]
	public void TheShovelLeavesTheTruckOnlyWhollyOutOfRangeAndThenDrivesWithItsLoad()
	{
		CarParkGameRule rule = Play(3);
		ShovelOverTheTruck(rule);
		Commands.Run("click ShovelDown");
		// One second into tipping, the shovel is partly empty.
		EngineHost.Run(1f);
		float left = rule.loaderShovelArea.pitArea.value;
		Assert.InRange(left, 0.1f, 0.9f);

		// At z 22 the shovel is still in range, so the loader stays locked.
		rule.userLoader.transform.position = new Vector3(0, 0, 22);
		EngineHost.Run(0.1f);
		Assert.True(rule.loaderShovelArea.inDumpArea);
		Assert.False(rule.userLoader.canControl);

		// At z 20 it is out of range: control returns, the snow mission stays active and the
		// shovel keeps what was left.
		rule.userLoader.transform.position = new Vector3(0, 0, 20);
		EngineHost.Run(0.1f);
		Assert.False(rule.loaderShovelArea.inDumpArea);
		Assert.True(rule.userLoader.canControl);
		Assert.True(Get<SandMissionNode>("SnowMission").isActive);
		Assert.True(rule.loaderShovelArea.pitArea.value > 0);
	}

	[Fact]
	public void ParkAreasCountTheStayAcrossVisitsAndFinalPointsCheckTheAlignment()
	{
		CarParkGameRule rule = Play(3);
		ParkArea area = Get<ParkArea>("BusStopArea");
		GameObject cube = Find("ParkCube");
		// 1.2 s inside, an exit and 0.9 s on return make the park succeed, so stay time adds up
		// across visits instead of restarting.
		Enter("BusStopCenter", cube);
		EngineHost.Run(1.2f);
		EngineHost.Trigger(Find("BusStopCenter"), cube, false);
		EngineHost.Run(0.1f);
		Assert.Null(Find("ParkInfo(Clone)"));
		Assert.False(area.succeed);
		Enter("BusStopCenter", cube);
		EngineHost.Run(0.9f);
		Assert.True(area.succeed);

		FinalParkingPoint point = Get<FinalParkingPoint>("FinalParkingPoint");
		// Facing yaw 90 with both cubes entered activates the point; turning to 350 deactivates
		// it, so the heading is checked as well as the position.
		rule.userCar.transform.position = new Vector3(0, 0, 100);
		rule.userCar.transform.eulerAngles = new Vector3(0, 90, 0);
		Enter("Cube01", cube);
		Enter("Cube02", cube);
		EngineHost.Run(1.2f);
		Assert.True(point.isActive);
		rule.userCar.transform.eulerAngles = new Vector3(0, 350, 0);
		EngineHost.Run(0.1f);
		Assert.False(point.isActive);
	}

	[Fact]
	public void APickupIsEatenOnceByThePlayerOnlyAndNotAfterAFail()
	{
		CarParkGameRule rule = Play(3);
		// The loader's entry counts nothing and the car's second entry counts nothing, leaving
		// eatNum at 1.
		Enter("Cash1", rule.userLoader.gameObject);
		Enter("Cash1", rule.userCar.gameObject);
		Enter("Cash1", rule.userCar.gameObject);
		Assert.Equal(1, rule.eatNum);
		// Once isFail is set, Oil1 is not eaten and stays in the scene.
		rule.isFail = true;
		Enter("Oil1", rule.userCar.gameObject);
		EngineHost.Run(0.1f);
		Assert.NotNull(Find("Oil1"));
	}

	[Fact]
	public void InACareerRunTheLoadParkHandsNothingOver()
	{
		CarParkGameRule rule = Play(3, ModeTypes.Career);
		// In Career mode the park hands nothing over: the snow mission stays active and neither
		// vehicle can be driven.
		ParkForLoading(rule);
		Assert.True(Get<SandMissionNode>("SnowMission").isActive);
		Assert.False(rule.userLoader.canControl);
		Assert.False(rule.userCar.canControl);
	}
}
