// Jobs: the in-game level's set-up, driving and cameras, tips, timer and stars, pause, fail and save-me,
// win and reward, career runs and skipping a level; then the rules those rest on.
using DarkTonic.MasterAudio;
using GameDataEditor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestSetup;

public class LevelTests
{
	/// <summary>
	/// Returns the text of the named object's UI Text component.
	/// </summary>
	static string Text(string name)
	{
		return EngineHost.Find(name).GetComponent<Text>().text;
	}

	/// <summary>
	/// Sets the time left and fires the success node directly, then runs 2.5 s so the result panel
	/// has time to appear.
	/// </summary>
	static void Win(float timeLeft)
	{
		CarParkGameRule.single.time = timeLeft;
		EngineHost.Find("Success").GetComponent<SuccessNode>().MissionStart();
		EngineHost.Run(2.5f);
	}

	/// <summary>
	/// Reads and writes the saved user's coins, so tests can set a balance before an offer.
	/// </summary>
	static int Money
	{
		get { return Main.Sington().GetUserData().money; }
		set { Main.Sington().GetUserData().money = value; }
	}

	[Fact]
	public void ALevelStartsWithItsPrefabBothVehiclesTheLoaderDrivenAndMusic()
	{
		CarParkGameRule rule = Play(1);
		Assert.NotNull(EngineHost.Find("Level1(Clone)"));
		Assert.Equal("car1(Clone)", rule.userCar.name);
		Assert.True(rule.userLoader.canControl);
		Assert.False(rule.userCar.canControl);
		Assert.Equal(rule.userLoader.transform.Find("CameraTarget"), rule.followCamera.target);
		// The truck starts at (0, 0, 20) while the loader is driven.
		Assert.Equal(new Vector3(0, 0, 20), rule.userCar.transform.position);
		// The limit is 180 s; Play has already let a little of it run.
		Assert.InRange(rule.time, 179f, 180f);
		Assert.Equal("LEVEL1", Text("LevelText"));
		Assert.Equal("InGame", MasterAudio.OnlyPlaylistController.PlaylistName);
		Assert.Equal(new Color(0.5f, 0.7f, 1f, 1f), RenderSettings.skybox.GetColor("_Tint"));
		Assert.Null(EngineHost.Find("SkyDome").transform.parent);
		// The black start cover clears within 3 s, and the time scale is back to 1.
		Assert.True(Active("StartBlack"));
		EngineHost.Run(3f);
		Assert.False(Active("StartBlack"));
		Assert.Equal(1f, TimeManager.scale);
	}

	[Fact]
	public void DrivingSwitchesVehiclesCyclesViewsAndMovesTheLoaderJoints()
	{
		CarParkGameRule rule = Play(1);
		rule.ChangeToTruck();
		Assert.True(rule.userCar.canControl);
		Assert.False(rule.userLoader.canControl);
		Assert.Equal(rule.userCar.transform.Find("CameraTarget"), rule.followCamera.target);
		Assert.True(rule.userCarMapPoint.enabled);
		Assert.False(rule.userLoaderMapPoint.enabled);

		EngineHost.Find("Vertical").GetComponent<MobileButtonDirHandle>().OnAddDown();
		EngineHost.Run(1f);
		// The truck moves more than a unit past its start at z = 20, while the loader, no longer
		// controlled, stays at the origin.
		Assert.True(rule.userCar.transform.position.z > 21f);
		Assert.Equal(new Vector3(0, 0, 0), rule.userLoader.transform.position);

		// The loader's first-person view is skipped while the truck is driven, and the unknown "Camera4" always.
		rule.CameraNextChange();
		Assert.Equal("TruckFirstPerson", rule.followCamera.currentCamera.name);
		rule.CameraNextChange();
		Assert.Equal("Camera3", rule.followCamera.currentCamera.name);
		rule.CameraNextChange();
		Assert.Equal("Camera1", rule.followCamera.currentCamera.name);

		rule.uiCtrl.OnCrankDown();
		EngineHost.Run(1.2f);
		RotationItem[] joints = rule.userLoader.GetComponentsInChildren<RotationItem>();
		// After 1.2 s of crank, the first joint is at 100 percent and the second at 0.
		Assert.Equal(100f, joints[0].GetCurrentValuePercent(), 1);
		Assert.Equal(0f, joints[1].GetCurrentValuePercent(), 1);
	}

	[Fact]
	public void TutorialTipsPauseUntilAClickAndShowOncePerRound()
	{
		CarParkGameRule rule = Play(1);
		// Tip 1_1 shows by 4.2 s and freezes time until it is dismissed.
		EngineHost.Run(4.2f);
		Assert.True(Active("Tip1_1"));
		Assert.Equal(0f, TimeManager.scale);
		// Asking for the same tip while it shows must not add a second one; the check below counts
		// a single LevelTip1_1 root.
		rule.ShowLevelTip(1, 1);
		EngineHost.Run(1f);
		// The click is registered only after the tip has been open for a second, and one step lets
		// it be handled.
		EngineHost.MouseDown(0);
		EngineHost.Step(0.02f);
		Assert.False(Active("Tip1_1"));
		Assert.Equal(1f, TimeManager.scale);
		Assert.Single(EngineHost.Roots(), go => go.name == "LevelTip1_1");

		// Tip 1_2's tutorial slider moves the real crank slider and closes the tip at the bottom.
		rule.ShowLevelTip(1, 2);
		EngineHost.Run(0.6f);
		// Setting the tip's own slider to its bottom value of 1 moves the real crank slider to 1
		// and closes the tip.
		EngineHost.Find("Tip1_2").transform.Find("CrankSlider").GetComponent<Slider>().value = 1f;
		EngineHost.Step(0.02f);
		Assert.Equal(1f, rule.uiCtrl.crankSlider.value);
		Assert.False(Active("Tip1_2"));

		// Level 2 starts with a tip step that holds the step chain until it is read.
		Play(2);
		EngineHost.Run(1f);
		Assert.True(Active("WelcomeTipText"));
		EngineHost.Run(1f);
		EngineHost.MouseDown(0);
		EngineHost.Step(0.02f);
		Assert.False(Active("WelcomeTipText"));
		// Once the welcome tip is read, the chain moves on and the park step becomes active.
		Assert.True(EngineHost.Find("LoadPark").GetComponent<ParkNode>().isActive);
	}

	[Fact]
	public void TheTimerCountsDownOnTheHudAndFlashesEachStarAsItsLimitPasses()
	{
		CarParkGameRule rule = Play(1);
		rule.time = 91f;
		EngineHost.Run(2f);
		// 91 - 2 = 89 s, shown as 01:29.
		Assert.Equal("01:29", Text("TimeText"));
		// At 89 s the third star's flash is on and the second's is not, while StarText reads
		// 01:00.
		Assert.True(Active("StarFlash3"));
		Assert.False(Active("StarFlash2"));
		Assert.Equal("01:00", Text("StarText"));
	}

	[Fact]
	public void PauseResumeRestartNextLevelAndGarage()
	{
		CarParkGameRule rule = Play(1);
		rule.ShowPause();
		Assert.Equal(0f, TimeManager.scale);
		Assert.True(Active("Pause"));
		rule.HidePause();
		EngineHost.Run(0.6f);
		Assert.Equal(1f, TimeManager.scale);
		Assert.False(Active("Pause"));

		rule.ShowPause();
		Commands.Run("click PauseRestart");
		// Restart reloads the ingame scene, so a new rule instance replaces the old one.
		Assert.NotSame(rule, CarParkGameRule.single);
		Assert.Equal("ingame", Application.loadedLevelName);
		EngineHost.Run(0.5f);

		rule = CarParkGameRule.single;
		rule.OnNextLevel();
		EngineHost.Run(0.5f);
		Assert.NotSame(rule, CarParkGameRule.single);
		// The next level raises the saved level from 1 to 2 and instantiates Level2.
		Assert.Equal(2, Main.Sington().GetUserData().nowlevel);
		Assert.NotNull(EngineHost.Find("Level2(Clone)"));

		CarParkGameRule.single.OnGarage();
		// Leaving for the garage goes through the Loading scene, which records the target name.
		Assert.Equal("Garage", Loading.loadName);
	}

	[Fact]
	public void ATimeOutWaitsForTheSaveMeOfferAndDecliningItShowsTheFailPanel()
	{
		CarParkGameRule rule = Play(1);
		// With 0.05 s left, the round times out almost at once.
		rule.time = 0.05f;
		EngineHost.Run(3f);
		Assert.Equal("Time Out!", Text("InfoText"));
		Assert.False(Active("Saveme"));
		// With the starting 1000 coins no save-me offer shows; at 4000 it appears, and time stops.
		Money = 4000;
		EngineHost.Run(0.6f);
		Assert.True(Active("Saveme"));
		Assert.Equal(0f, TimeManager.scale);
		// Declining shows the fail panel and plays the Fail sound.
		Commands.Run("click SavemeNo");
		Assert.False(Active("Saveme"));
		Assert.True(Active("Fail"));
		Assert.Contains("Fail", MasterAudio.PlayedSounds);
	}

	[Fact]
	public void WinningGivesStarsForTheTimeLeftUnlocksTheNextLevelAndPays()
	{
		CarParkGameRule rule = Play(1);
		// The garage's first tip has been seen, so the open first-purchase offer hides no button.
		PlayerPrefs.SetInt("ShowGarageTip1", 1);
		Win(100.5f);
		GDELevelDataData level = Main.Sington().GetNowLevelData(1);
		Assert.Equal(3, level.nowStars);
		Assert.True(level.isCompleted);
		Assert.True(Main.Sington().GetNowLevelData(2).isunlcok);
		// 3 new stars x 50 coins, and 2 coins for each whole second left (about 99: the clock runs at half speed
		// until the panel shows).
		int reward = 150 + 2 * (int)rule.time;
		Assert.InRange(rule.time, 98f, 100f);
		// For example, 99 s left gives 150 + 198 = 348, so the balance becomes 1348 and the panel
		// shows 348.
		Assert.Equal(1000 + reward, Money);
		Assert.Equal(reward.ToString(), Text("RewardGetTotal"));
		Assert.True(Active("Star3") && Active("RateOver") && Active("Reward"));
		Assert.False(Active("Compare"));
		EngineHost.Run(1.5f);
		Assert.True(Active("NextButton"));
		Assert.True(Active("RestartButton"));
		// Once the round is won, ShowPause no longer opens the pause panel.
		rule.ShowPause();
		Assert.False(Active("Pause"));
	}

	[Fact]
	public void ACareerRunMarksTheScenePassedAndPaysItsRewardAndPickups()
	{
		CarParkGameRule rule = Play(1, ModeTypes.Career);
		Assert.NotNull(EngineHost.Find("Careerscene1(Clone)"));
		EngineHost.Run(0.5f);
		// A career run starts with more than a second on the clock and its own playlist.
		Assert.True(rule.time > 1f);
		Assert.Equal("Career", MasterAudio.OnlyPlaylistController.PlaylistName);
		rule.EatGuide(true);
		Win(rule.time);
		Assert.True(Main.Sington().GetNowScenelData("scene1").isPass);
		Assert.True(Active("Result"));
		// The pickup is paid when eaten and again, with the scene's 500, by the result (leave: fault d7).
		Assert.Equal(1000 + 100 + 500 + 100, Money);
		// The result panel's total counts only the scene's 500 and the pickup's 100, not the
		// earlier payment for eating it.
		Assert.Equal("600", Text("CareerGetTotal"));
	}

	[Fact]
	public void SkippingALevelNeedsAReadyAdThenUnlocksAndLoadsTheNext()
	{
		CarParkGameRule rule = Play(1);
		rule.ShowFailUI();
		EngineHost.Step(0.02f);
		// The fail panel shows the skip button at full scale.
		Assert.Equal(Vector3.one, EngineHost.Find("SkipLevel").transform.localScale);
		Commands.Run("click SkipLevel");
		// With no ad ready, skipping only shows the connection message and the level stays at 1.
		Assert.Equal("Please check your internet connection", InfoWindowsCtrl.instance.messageText.text);
		Assert.Equal(1, Main.Sington().GetUserData().nowlevel);

		SDKManager.RewardAdReady = true;
		// One step after the ad becomes ready, before clicking, lets the button pick up the
		// change.
		EngineHost.Step(0.02f);
		Commands.Run("click SkipLevel");
		EngineHost.Run(0.5f);
		Assert.True(Main.Sington().GetNowLevelData(2).isunlcok);
		Assert.Equal(2, Main.Sington().GetUserData().nowlevel);
		Assert.NotNull(EngineHost.Find("Level2(Clone)"));
		Assert.Equal(1f, TimeManager.scale);
	}

	// Rules the jobs rest on.

	[Fact]
	public void TheRewardWaitsForTheChoiceWhenAnAdIsReadyAndTheAdDoublesIt()
	{
		CarParkGameRule rule = Play(1);
		SDKManager.RewardAdReady = true;
		Win(100.5f);
		// For example, 99 s left gives 2 × (150 + 198) = 696.
		int doubled = 2 * (150 + 2 * (int)rule.time);
		// Nothing is paid while the double-or-not choice is pending.
		Assert.Equal(1000, Money);
		Assert.True(Active("Compare"));
		Assert.False(Active("NextButton"));
		Commands.Run("click DoubleReward");
		Assert.Equal(1000 + doubled, Money);
		Assert.Equal(doubled.ToString(), Text("RewardGetTotal"));
		Assert.False(Active("Compare"));
		// After doubling, NoThanks is inactive, so clicking it does nothing and the reward is not
		// paid twice.
		Assert.Contains("is inactive", Commands.Run("click NoThanks"));
		Assert.Equal(1000 + doubled, Money);
	}

	[Fact]
	public void OnlyStarsAboveTheBestArePaidAndTheBestIsKept()
	{
		CarParkGameRule rule = Play(1);
		Win(100.5f);
		rule.OnReset();
		EngineHost.Run(0.5f);
		Money = 0;
		// 40.5 s left earns one star this time, but the saved best of 3 is kept.
		Win(40.5f);
		Assert.Equal(3, Main.Sington().GetNowLevelData(1).nowStars);
		Assert.True(Active("Star1"));
		Assert.False(Active("Star2"));
		// Only the seconds left pay: no star beats the best of 3.
		Assert.Equal(2 * (int)CarParkGameRule.single.time, Money);
	}

	[Fact]
	public void WinningTheLastLevelSavesItAndOffersNoNextLevel()
	{
		Play(40);
		Win(100.5f);
		Assert.True(Main.Sington().GetNowLevelData(40).isCompleted);
		Assert.True(Money > 1000);
		EngineHost.Run(1f);
		// Level 40 offers no Next button, and OnNextLevel leads to the garage instead.
		Assert.False(Active("NextButton"));
		CarParkGameRule.single.OnNextLevel();
		Assert.Equal("Garage", Loading.loadName);
	}

	[Fact]
	public void SaveMeAfterACrashOrAnAdGoesOnWithFullTimeAndControl()
	{
		CarParkGameRule rule = Play(1);
		// The park cube entering the dead zone counts as a crash: the dead camera takes over and
		// the loader loses control.
		EngineHost.Trigger(EngineHost.Find("DeadZone"), rule.userCar.transform.Find("ParkCube").gameObject, true);
		EngineHost.Run(0.2f);
		Assert.Equal("Dead", rule.followCamera.currentCamera.name);
		Assert.False(rule.userLoader.canControl);
		Money = 5000;
		// The crash offer comes after a few seconds, and with 5000 coins it shows.
		EngineHost.Run(6f);
		Assert.Equal("Your vehicle crashed!", Text("InfoText"));
		Assert.True(Active("Saveme"));
		Commands.Run("click SavemePay");
		// Paying costs 4000 (5000 → 1000), restores the full 180 s and control, and resumes time.
		Assert.Equal(1000, Money);
		Assert.False(rule.isFail);
		Assert.True(rule.userLoader.canControl);
		Assert.Equal(180f, rule.time);
		Assert.Equal(1f, TimeManager.scale);

		// Under 4000 coins the offer waits for an ad; watching it saves the round for free.
		rule.time = 0.05f;
		EngineHost.Run(4f);
		Assert.False(Active("Saveme"));
		SDKManager.RewardAdReady = true;
		// With fewer than 4000 coins, the offer appears only once an ad is ready; watching it uses
		// the ad and charges nothing.
		EngineHost.Run(0.6f);
		Commands.Run("click SavemeAd");
		Assert.False(rule.isFail);
		Assert.False(SDKManager.RewardAdReady);
		Assert.Equal(1000, Money);
		Assert.False(Active("Fail"));
	}
}
