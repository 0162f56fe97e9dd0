// The in-game level: the "ingame" scene, the level prefabs "Level/Level<n>" and "Level/Career<scene>",
// the vehicles "Bus/car1".."Bus/car8" and "Bus/Loader", and the tutorial tips "LevelTip<level>_<i>". The mission
// parts inside levels and vehicles come from example/Scenes.Missions.cs.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using milaTor.Widget;

public static partial class Scenes
{
	/// <summary>
	/// Each loop copies its counter into a fresh local before building the lambda, because a for
	/// loop's variable is shared across iterations and every prefab factory would otherwise see its
	/// last value.
	/// </summary>
	static partial void RegisterIngame()
	{
		EngineHost.RegisterScene("ingame", Ingame.Build);
		for (int n = 1; n <= 40; n++)
		{
			int level = n;
			EngineHost.RegisterPrefab("Level/Level" + level, () => Ingame.Level("Level" + level, level));
		}
		for (int n = 1; n <= 4; n++)
		{
			string scene = "scene" + n;
			// Career prefabs pass level 0, so they never get the welcome tip that only level 2
			// has.
			EngineHost.RegisterPrefab("Level/Career" + scene, () => Ingame.Level("Career" + scene, 0));
		}
		for (int n = 1; n <= 8; n++)
		{
			string car = "car" + n;
			EngineHost.RegisterPrefab("Bus/" + car, () => Ingame.Truck(car));
		}
		EngineHost.RegisterPrefab("Bus/Loader", Ingame.Loader);
		string[] tips = { "1_1 Drive the loader to the marked snow", "1_2 Lower the crank to clear the snow", "1_3 Push on through the snow",
			"1_4 The shovel is full: drive to the truck", "1_5 Bring the shovel over the truck", "1_6 Tip the shovel into the truck",
			"1_7 Unloaded: back to the snow", "2_1 Park the truck in the marked area" };
		foreach (string tip in tips)
		{
			// Each entry is a three-character tip name, a space, then the text: "2_1 Park the
			// truck in the marked area" registers "LevelTip2_1" with the text after the space. The
			// seven "1_" tips and the one "2_" tip match the list sizes set in Build.
			string name = tip.Substring(0, 3);
			string text = tip.Substring(4);
			EngineHost.RegisterPrefab("LevelTip" + name, () => Ingame.LevelTip(name, text));
		}
	}

	static class Ingame
	{
		// The follow camera's views: cameraList cycles the first five ("Camera4" is unknown and skipped); the others are
		// chosen by name by the game ("Camera2" parked, "Camera5" unloading, "Dead" crashed).
		static readonly string[] views = { "Camera1", "TruckFirstPerson", "LoaderFirstPerson", "Camera3", "Camera4" };

		/// <summary>
		/// Builds the level scene around one CarParkGameRule: the follow camera and its named views
		/// come first, then a canvas whose HUD, control, tip and result widgets are handed to
		/// CarParkUICtrl. Buttons are wired straight to methods of the rule, the UI or the save-me
		/// panel, and the rule and UI hold references to each other.
		/// </summary>
		public static void Build()
		{
			GameObject ruleObject = new GameObject("GameRule");
			CarParkGameRule rule = ruleObject.AddComponent<CarParkGameRule>();
			// The rule gets the same views array, so it cycles exactly those names.
			rule.cameraList = views;
			// A list of seven false flags for level one and one for level two, one flag per
			// tutorial tip, none set yet.
			rule.hasShowLevelOneTipList = new List<bool>(new bool[7]);
			rule.hasShowLevelTwoTipList = new List<bool>(new bool[1]);
			rule.ingameMission = new GameObject("InGameMission").AddComponent<InGameMission>();

			new GameObject("FirstPurchase").AddComponent<FirstPurchaseSingleton>();
			InfoWindow();
			GameObject cameraObject = new GameObject("FollowCamera");
			cameraObject.AddComponent<Camera>();
			// Small props (layer 8) are culled beyond 150 units, the other layers at the far clip plane.
			cameraObject.AddComponent<CameraCullByDistanceWithLayer>().cullDistance[8] = 150f;
			rule.followCamera = cameraObject.AddComponent<SmoothFollow>();
			Weather(cameraObject.transform);
			foreach (string view in new[] { "Camera1", "Camera2", "Camera3", "Camera5", "Dead", "TruckFirstPerson", "LoaderFirstPerson" })
			{
				// Seven camera settings: the two views with "First" in their name are
				// first-person, and Camera3 sits at distance 20 against 10 for the rest.
				rule.followCamera.cameraDatas.Add(new SmoothFollowData { name = view, isFirstPerson = view.Contains("First"), distance = view == "Camera3" ? 20f : 10f });
			}
			rule.arrow = UiObject("Arrow", cameraObject.transform).AddComponent<MissionArrow>();
			rule.arrow.target = cameraObject.transform;
			rule.arrow.arrowMat = new Material { name = "arrow" };

			Transform canvas = new GameObject("Canvas").transform;
			rule.startBlack = Add<Image>("StartBlack", canvas);
			CarParkUICtrl ui = UiObject("UICtrl", canvas).AddComponent<CarParkUICtrl>();
			rule.uiCtrl = ui;
			ui.gameRule = rule;
			ui.rotations = new RotationItem[0];
			ui.controlButtons = new AxisTouchButton[0];
			ui.multipleNum = 2;
			ui.crankSliderMoveSpeed = 100f;
			ui.shovelSliderMoveSpeed = 100f;
			ui.startmask = Add<CanvasGroup>("StartMask", canvas);
			ui.blackmask = UiObject("BlackMask", canvas);
			ui.bg = Add<Image>("Background", canvas);
			ui.sprites = new List<Sprite>();
			for (int i = 1; i <= 4; i++)
			{
				// Resources.Load returns null for a sprite it cannot find, and that null is still
				// added, so the list always has four entries, bg1 to bg4.
				ui.sprites.Add(Resources.Load<Sprite>("UI/bg" + i));
			}

			// The HUD: timer, counters, star bar, buttons, driving controls, crank and shovel.
			Transform hud = UiObject("HUD", canvas).transform;
			ui.gameTimeText = Add<Text>("TimeText", hud);
			ui.goodText = Add<Text>("GoodText", hud);
			ui.levelText = Add<Text>("LevelText", hud);
			ui.missionNumber = Add<Text>("MissionNumber", hud);
			ui.infoText = Add<Text>("InfoText", hud);
			// The info text starts hidden; its "ShowInfo" tween sits on a holder of its own, which
			// stays active.
			ui.infoText.gameObject.SetActive(false);
			Tween("ShowInfo", ui.infoText.gameObject);
			ui.missionInfo = Slots("MissionInfo", hud, 3);
			ShowUIStarsContr stars = UiObject("StarBar", hud).AddComponent<ShowUIStarsContr>();
			stars.carParkGameRule = rule;
			stars.startPoint = Add<Image>("BarStart", stars.transform).rectTransform;
			stars.endPoint = Add<Image>("BarEnd", stars.transform).rectTransform;
			stars.Stars = new Image[3];
			// Stars are numbered from one: BarStar1 to BarStar3 on the bar, plus the hidden
			// flashes StarFlash1 to StarFlash3, each driven by tween ShowStar1 to ShowStar3.
			for (int i = 0; i < 3; i++)
			{
				stars.Stars[i] = Add<Image>("BarStar" + (i + 1), stars.transform);
				GameObject flash = UiObject("StarFlash" + (i + 1), stars.transform);
				flash.SetActive(false);
				Tween("ShowStar" + (i + 1), flash);
			}
			stars.timeFillImage = Add<Image>("TimeFill", stars.transform);
			stars.StarText = Add<Text>("StarText", stars.transform);
			stars._StarText = Slots("StarSlot", stars.transform, 3);
			UiButton("PauseButton", hud, rule.ShowPause);
			UiButton("CameraButton", hud, rule.CameraNextChange);
			UiButton("LoaderButton", hud, rule.ChangeToLoader);
			UiButton("TruckButton", hud, rule.ChangeToTruck);
			rule.unloadBtn = UiButton("UnloadButton", hud, rule.PressUnloadBtn);
			Tween("UnLoadff", rule.unloadBtn.gameObject);

			ui.controlRoots = UiObject("Controls", hud);
			// Vertical and Horizontal each get a direction handle named after its axis; the Stop
			// button is the one item the buttons scheme shows.
			foreach (string axis in new[] { "Vertical", "Horizontal" })
			{
				UiObject(axis, ui.controlRoots.transform).AddComponent<MobileButtonDirHandle>().axisName = axis;
			}
			AxisTouchButton stop = UiObject("Stop", ui.controlRoots.transform).AddComponent<AxisTouchButton>();
			stop.axisName = "Stop";
			UiObject("ControlTutorial", ui.controlRoots.transform).AddComponent<ControlTypeTutorial>();
			ControlTypeItem buttons = UiObject("ButtonsScheme", ui.controlRoots.transform).AddComponent<ControlTypeItem>();
			buttons.showStateItems = new[] { stop.gameObject };
			buttons.hideStateItems = new GameObject[0];

			ui.CrankObj = UiObject("Crank", hud);
			ui.crankSlider = Add<Slider>("CrankSlider", ui.CrankObj.transform);
			ui.crankUp = UiButton("CrankUp", ui.CrankObj.transform, () => ui.OnCrankUp()).gameObject;
			ui.crankDown = UiButton("CrankDown", ui.CrankObj.transform, () => ui.OnCrankDown()).gameObject;
			ui.crankSliderMask = UiObject("CrankSliderMask", ui.CrankObj.transform);
			ui.ShovelObj = UiObject("Shovel", hud);
			ui.shovelSlider = Add<Slider>("ShovelSlider", ui.ShovelObj.transform);
			ui.shoveUp = UiButton("ShovelUp", ui.ShovelObj.transform, () => ui.OnShovelUp()).gameObject;
			ui.shoveDown = UiButton("ShovelDown", ui.ShovelObj.transform, () => ui.OnShovelDown()).gameObject;
			ui.shovelSliderMask = UiObject("ShovelSliderMask", ui.ShovelObj.transform);
			Tween("ShovelSliderMask", UiObject("ShovelHint", ui.ShovelObj.transform));
			// The "ShowCrank" tip event switches the controls to the crank through ChangeToCrank.
			ui.tipEvents.Add(new TipEvent { eventName = "ShowCrank" });
			ui.tipEvents[0].eventAction.AddListener(ui.ChangeToCrank);

			ui.rewardText = Add<Text>("RewardText", hud);
			ui.rewardAnim = RewardAnim("CashAnim", hud);
			ui.rewardOilText = Add<Text>("OilText", hud);
			ui.rewardOilAnim = RewardAnim("OilAnim", hud);

			// The coin bar (TopBarW): "Cash" and "Gold" open the coin shops, which hide its "CoinAdder" and show "Shopmove".
			GameObject bar = UiObject("TopBar", hud);
			// The bar stays inactive while TopBarW and its buttons are added and is switched on
			// after, so under Unity's rules TopBarW's Awake and OnEnable run only once cashButton
			// and golaButton are set.
			bar.SetActive(false);
			TopBarW top = bar.AddComponent<TopBarW>();
			top.cashButton = Add<Button>("Cash", bar.transform);
			top.golaButton = Add<Button>("Gold", bar.transform);
			Tween("CoinAdder", UiObject("CoinAdder", bar.transform));
			bar.SetActive(true);

			// Pause, fail, save-me, win and career result panels.
			ui.pause = Panel("Pause", canvas, "Pause");
			UiButton("ResumeButton", ui.pause.transform, rule.HidePause);
			UiButton("PauseRestart", ui.pause.transform, rule.OnReset);
			UiButton("PauseGarage", ui.pause.transform, rule.OnGarage);
			UiButton("PauseLevelSelect", ui.pause.transform, rule.OnLevelSelect);
			UiButton("PauseMenu", ui.pause.transform, rule.OnMenu);

			ui.fail = Panel("Fail", canvas, "Fail");
			UiButton("FailRestart", ui.fail.transform, rule.OnReset);
			UiButton("FailGarage", ui.fail.transform, rule.OnGarage);
			// The fail panel's skip button is an ad button, and WatchADsToSkipLevel on the same
			// object points back at it.
			RewardWatchAdButton skip = AdButton("SkipLevel", ui.fail.transform);
			skip.gameObject.AddComponent<WatchADsToSkipLevel>().watchADToSkipLevel = skip;

			rule.savemePanel = Panel("Saveme", canvas, null).AddComponent<SavemePanel>();
			UiButton("SavemePay", rule.savemePanel.transform, rule.savemePanel.OnPay);
			UiButton("SavemeAd", rule.savemePanel.transform, rule.savemePanel.OnWatchAd);
			UiButton("SavemeNo", rule.savemePanel.transform, rule.savemePanel.OnDecline);

			ui.win = Panel("Win", canvas, "win");
			for (int i = 1; i <= 3; i++)
			{
				Tween("Star" + i, UiObject("Star" + i, ui.win.transform));
			}
			GameObject winOver = UiObject("WinOver", ui.win.transform);
			Tween("winOver", winOver);
			ui.nextlevelButton = UiButton("NextButton", winOver.transform, rule.OnNextLevel).gameObject;
			ui.restartButton = UiButton("RestartButton", winOver.transform, rule.OnReset).gameObject;
			UiButton("WinGarage", winOver.transform, rule.OnGarage);
			Tween("RateOver", UiObject("RateOver", ui.win.transform));
			GameObject winReward = UiObject("WinReward", ui.win.transform);
			Tween("winReward", winReward);
			ui.compareRootLevel = UiObject("Compare", winReward.transform);
			ui.rewardBase = Rewards("RewardBase", ui.compareRootLevel.transform);
			ui.rewardAdd = Rewards("RewardAdd", ui.compareRootLevel.transform);
			// Watching the ad to its end calls GetReward(true), and NoThanks calls
			// GetReward(false); the career panel below uses GetCareerReward the same way.
			AdButton("DoubleReward", ui.compareRootLevel.transform).finishWatchAdAction = () => ui.GetReward(true);
			UiButton("NoThanks", ui.compareRootLevel.transform, () => ui.GetReward(false));
			ui.rewardRootLevel = UiObject("Reward", winReward.transform);
			ui.rewardGet = Rewards("RewardGet", ui.rewardRootLevel.transform);
			ui.watchAdItemLevel = UiObject("WatchAdItem", ui.rewardRootLevel.transform);

			// The career result has the same compare and reward rows as the win panel, but its
			// only navigation button leads to the garage.
			ui.result = Panel("Result", canvas, "result");
			ui.compareRootCareer = UiObject("CareerCompare", ui.result.transform);
			ui.rewardBaseCareer = Rewards("CareerBase", ui.compareRootCareer.transform);
			ui.rewardAddCareer = Rewards("CareerAdd", ui.compareRootCareer.transform);
			AdButton("CareerDouble", ui.compareRootCareer.transform).finishWatchAdAction = () => ui.GetCareerReward(true);
			UiButton("CareerNoThanks", ui.compareRootCareer.transform, () => ui.GetCareerReward(false));
			ui.rewardRootCareer = UiObject("CareerReward", ui.result.transform);
			ui.rewardGetCareer = Rewards("CareerGet", ui.rewardRootCareer.transform);
			ui.watchAdItemCareer = UiObject("CareerWatchAdItem", ui.rewardRootCareer.transform);
			UiButton("ResultGarage", ui.result.transform, rule.OnGarage);
		}

		// A level: the truck's and the loader's start points, a welcome tip on level 2, the mission steps, the win step;
		// beside the chain a crash zone, a decoration placeholder (Replace) and an object lifted out of the level
		// (SetParent).
		public static GameObject Level(string name, int level)
		{
			GameObject root = new GameObject(name);
			// The truck starts 20 units along z from the loader, which starts at the origin.
			StartPoint("StartPoint", root.transform, false, new Vector3(0f, 0f, 20f));
			StartPoint("LoaderPoint", root.transform, true, Vector3.zero);
			if (level == 2)
			{
				TipNode welcome = UiObject("WelcomeTip", root.transform).AddComponent<TipNode>();
				welcome.nodeName = "WelcomeTip";
				welcome.tip = UiObject("WelcomeTipText", welcome.transform);
				welcome.tip.AddComponent<Text>().text = "Welcome: drive the truck to the marked area";
			}
			AddLevelSteps(root, level);
			UiObject("Success", root.transform).AddComponent<SuccessNode>().nodeName = "Success";
			GameObject dead = UiObject("DeadZone", root.transform);
			dead.AddComponent<DeadZone>();
			dead.transform.position = new Vector3(0f, -20f, 0f);
			// The Snowman is created at the scene root, outside the level, and is only handed to
			// Replace.
			GameObject snowman = new GameObject("Snowman");
			UiObject("SnowmanPlace", root.transform).AddComponent<Replace>().replaceObj = snowman;
			UiObject("SkyDome", root.transform).AddComponent<SetParent>();
			return root;
		}

		static void StartPoint(string name, Transform parent, bool isLoader, Vector3 position)
		{
			SetCarPositionNode node = UiObject(name, parent).AddComponent<SetCarPositionNode>();
			node.nodeName = name;
			node.isLoader = isLoader;
			// Each start node gets a "<name>View" child, such as "StartPointView".
			node.view = UiObject(name + "View", node.transform);
			node.transform.position = position;
		}

		public static GameObject Truck(string car)
		{
			GameObject truck = Vehicle(car);
			// The truck is tagged "Player" and gets a "ParkCube" collider child on top of the
			// parts every vehicle shares.
			truck.tag = "Player";
			UiObject("ParkCube", truck.transform).AddComponent<Collider>();
			AddTruckParts(truck);
			return truck;
		}

		// The loader: three joints, [0] the crank (arm), [1] and [2] the shovel; the crank's ram follows the crank.
		public static GameObject Loader()
		{
			GameObject loader = Vehicle("Loader");
			loader.AddComponent<LoaderAutoLoad>();
			Transform joint = loader.transform;
			// Each joint is parented to the one before it, so Crank hangs from the body, Shovel
			// from Crank and ShovelTip from Shovel, and turning one carries the joints below it;
			// all three share the range from -30 to 60 degrees.
			foreach (string name in new[] { "Crank", "Shovel", "ShovelTip" })
			{
				joint = UiObject(name, joint).transform;
				RotationItem item = joint.gameObject.AddComponent<RotationItem>();
				item.minAngle = -30f;
				item.maxAngle = 60f;
			}
			// The crank's ram, from its mount on the body to its pin on the crank, stretched between them.
			LookTarget ram = UiObject("CrankRam", loader.transform).AddComponent<LookTarget>();
			ram.positionTarget = UiObject("RamMount", loader.transform).transform;
			ram.positionTarget.localPosition = new Vector3(0f, -1f, 0f);
			// The pin is a child of Crank, 2 units along its z, so it moves with the arm, while
			// the mount stays on the body 1 unit below its origin.
			ram.target = UiObject("RamPin", loader.transform.Find("Crank")).transform;
			ram.target.localPosition = new Vector3(0f, 0f, 2f);
			ram.scaleZ = true;
			AddLoaderParts(loader);
			return loader;
		}

		static GameObject Vehicle(string name)
		{
			GameObject vehicle = new GameObject(name);
			vehicle.AddComponent<Rigidbody>();
			// Truck and loader share this body: a top speed of 60, a camera target 2 units up, and
			// left and right back lights.
			vehicle.AddComponent<RCCCarControllerV2>().maxspeed = 60f;
			vehicle.AddComponent<CarMachine>();
			vehicle.AddComponent<MiniMapPoint>();
			UiObject("CameraTarget", vehicle.transform).transform.localPosition = new Vector3(0f, 2f, 0f);
			foreach (bool right in new[] { false, true })
			{
				GameObject lamp = UiObject(right ? "BackLightRight" : "BackLightLeft", vehicle.transform);
				lamp.AddComponent<SpriteRenderer>();
				lamp.AddComponent<BackLight>().isRight = right;
			}
			return vehicle;
		}

		// A tutorial tip: shown after half a second, it pauses the game until a click; tip 1_2 carries a tutorial
		// crank slider that moves the real one and closes the tip at the bottom.
		public static GameObject LevelTip(string name, string text)
		{
			GameObject root = new GameObject("LevelTip" + name);
			DelayShowTip show = root.AddComponent<DelayShowTip>();
			show.delayTime = 0.5f;
			show.tip = UiObject("Tip" + name, root.transform);
			show.tip.AddComponent<Text>().text = text;
			// Only tip 1_2 gets the slider; reaching requireValue 1 fires targetEvent, which calls
			// the tip's MissionComplete.
			if (name == "1_2")
			{
				TipSlider slider = show.tip.AddComponent<TipSlider>();
				slider.targetTip = show.tip.AddComponent<Tip>();
				slider.currentSlier = Add<Slider>("CrankSlider", show.tip.transform);
				slider.requireValue = 1f;
				slider.targetEvent.AddListener(show.MissionComplete);
			}
			return root;
		}

		static T Add<T>(string name, Transform parent) where T : Component
		{
			return UiObject(name, parent).AddComponent<T>();
		}

		// A UI tween on an always active holder, so it registers at the start whatever its target's state.
		static void Tween(string id, GameObject target)
		{
			// The holder is a new root object named "Tween <id>", for example "Tween ShowInfo",
			// and it is not a child of the target.
			UITween tween = new GameObject("Tween " + id).AddComponent<UITween>();
			tween.id = id;
			tween.target = target;
		}

		static GameObject Panel(string name, Transform parent, string tweenId)
		{
			GameObject panel = UiObject(name, parent);
			// Panels start inactive; a null tweenId, as for Saveme, leaves the panel without a
			// tween.
			panel.SetActive(false);
			if (tweenId != null)
			{
				Tween(tweenId, panel);
			}
			return panel;
		}

		static RewardWatchAdButton AdButton(string name, Transform parent)
		{
			RewardWatchAdButton ad = Add<RewardWatchAdButton>(name, parent);
			ad.availableActionButton = SDKManager.Instance().WatchRewardAd;
			// The added Button calls OnClickWatchVideo, and availableActionButton comes from the
			// SDK manager instance.
			ad.gameObject.AddComponent<Button>().onClick.AddListener(ad.OnClickWatchVideo);
			return ad;
		}

		static ImageSlot Slots(string name, Transform parent, int count)
		{
			ImageSlot slot = UiObject(name, parent).AddComponent<ImageSlot>();
			// Slots are numbered from one, so "MissionInfo" with a count of 3 gets MissionInfo1 to
			// MissionInfo3.
			slot.slots = new Image[count];
			for (int i = 0; i < count; i++)
			{
				slot.slots[i] = Add<Image>(name + (i + 1), slot.transform);
			}
			return slot;
		}

		static RewardInfo Rewards(string name, Transform parent)
		{
			Transform row = UiObject(name, parent).transform;
			// Each row has seven texts: price, count and total for each of two goods, plus the
			// overall total, named like "RewardBasePrice1".
			return new RewardInfo
			{
				good1Price = Add<Text>(name + "Price1", row), good1Num = Add<Text>(name + "Num1", row), good1Total = Add<Text>(name + "Total1", row),
				good2Price = Add<Text>(name + "Price2", row), good2Num = Add<Text>(name + "Num2", row), good2Total = Add<Text>(name + "Total2", row),
				rewardTotal = Add<Text>(name + "Total", row)
			};
		}

		static GetRewardAnim RewardAnim(string name, Transform parent)
		{
			GetRewardAnim anim = Add<GetRewardAnim>(name, parent);
			// The animation targets its own parent, which is the HUD for both the cash and the oil
			// animation, and it starts hidden.
			anim.target = parent;
			anim.gameObject.SetActive(false);
			return anim;
		}
	}
}
