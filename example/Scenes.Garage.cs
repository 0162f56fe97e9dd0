// The "Garage" scene, the show cars ShowBus/car1..car8 and the first garage tip "Garege_Tip1".
using System.Collections.Generic;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;
using EnhancedUI.EnhancedScroller;

public static partial class Scenes
{
	static partial void RegisterGarage()
	{
		EngineHost.RegisterScene("Garage", GarageScene);
		for (int i = 1; i <= 8; i++)
		{
			string car = "car" + i;
			EngineHost.RegisterPrefab("ShowBus/" + car, () => ShowBus(car));
		}
		EngineHost.RegisterPrefab("Garege_Tip1", () => new GameObject("Garege_Tip1"));
	}

	// A show car: PartyBus with its body and wheel materials, and the car controller (not driven) whose steer
	// angle and top speed it sets.
	static GameObject ShowBus(string car)
	{
		GameObject bus = new GameObject(car);
		PartyBus party = bus.AddComponent<PartyBus>();
		party.CarName = car;
		party.body = new Material();
		party.wheel = new Material();
		bus.AddComponent<Rigidbody>();
		bus.AddComponent<RCCCarControllerV2>().canControl = false;
		return bus;
	}

	// "Garage": the show floor "Floor" (AutoRotation) with "BusSpace", the camera rig "CameraRig" (CameraTouchCtrl on
	// axes TX/TY) and its "GarageCamera" states, and the "Canvas": car row "CarScroller" (drag it), "Left", "Right",
	// "Area" (double click), "DetailButton", "Play", "Custom", "CustomBack", the "TopBar", "RemoveAd" (to the "Shop"),
	// "BackButton" (pops a panel, else to "SceneSelect"), state buttons "OverviewButton",
	// "PaintButton", "WheelButton", "UpgradeButton"; "CarLock" (tween CarLock) with the price panel "Unlock" (buttons
	// "UnlockCoin", "UnlockGold", "UnlockDollar", "UnlockAd") and "LockIcon"; tween "Detail" with the stat bars
	// "UpgradeBar", "SpeedBar", "HandleBar"; "UpgradePanel" (tween UpgradePanel) with price panel "Upgrade" (button
	// "UpgradeCoin") and "UpgradeFull"; "PaintPanel" and "WheelPanel" with rows "PaintScroller" and "WheelScroller";
	// "BuyAll" and "BuyAllText", "UnlockAllCars" (UnlockAllItems_Cars "UnlockAll"); the info window "InfoWindow" (buttons "InfoYes", "InfoNo", "InfoOk", "InfoAd").
	// "Tree" marks where ItemSkin puts the tree skin; "Play" is CarLock's hidden part (gone while a car is locked); the
	// speed bars are full at 105, the fastest car fully upgraded.
	static void GarageScene()
	{
		Main.Sington();
		GameObject floor = new GameObject("Floor");
		floor.AddComponent<AutoRotation>();
		Transform busSpace = UiObject("BusSpace", floor.transform).transform;
		new GameObject("Tree").AddComponent<ItemSkin>();
		GameObject rig = new GameObject("CameraRig");
		CameraTouchCtrl touch = rig.AddComponent<CameraTouchCtrl>();
		GameObject cam = UiObject("Main Camera", rig.transform);
		cam.AddComponent<Camera>();
		touch.cameraTransform = cam.transform;
		GarageCamera garageCamera = new GameObject("GarageCamera").AddComponent<GarageCamera>();
		garageCamera.cameraControl = touch;
		garageCamera.autoRotationFloor = floor.GetComponent<AutoRotation>();
		GarageState[] states = { GarageState.Overview, GarageState.Detail, GarageState.PaintCustom, GarageState.WheelCustom, GarageState.UpgradeCustom };
		for (int i = 0; i < states.Length; i++)
		{
			Transform point = UiObject(states[i] + "View", garageCamera.transform).transform;
			point.localEulerAngles = new Vector3(10f + 5f * i, 0f, 0f);
			point.localPosition = new Vector3(0f, 2f, -8f + i);
			garageCamera.cameraStateList.Add(new GarageCamera.CameraState
			{
				state = states[i], cameraParentInfo = point, cameraInfo = point, floorInfo = point,
				allowCameraAutoRotation = states[i] == GarageState.Overview, allowFloorAutoRotation = states[i] != GarageState.Detail
			});
		}

		Transform canvas = new GameObject("Canvas").transform;
		Garage garage = new GameObject("Garage").AddComponent<Garage>();
		garage.busSpace = busSpace;
		garage.garageCamera = garageCamera;
		garage.nowCarIndex_text = UiText("CarIndex", canvas);
		garage.CarControl = GarageRow<BuyCarControl>("CarScroller", canvas, UiObject("CarCell", canvas).AddComponent<EnhancedScrollerCellView>());
		garage.hideInDetailStateUI = new[] { GarageToggle(UiButton("Left", canvas, garage.OnLeft)), GarageToggle(UiButton("Right", canvas, garage.OnRight)) };
		garage.hideInCustomStateUI = new[] { GarageToggle(UiButton("Custom", canvas, garage.OnCustomClick)) };
		Button play = UiButton("Play", canvas, garage.Play);
		UiButton("Area", canvas, garage.AreaClickDown);
		UiButton("DetailButton", canvas, garage.Detail);
		UiButton("CustomBack", canvas, garage.CustomMenu);
		TopBar(canvas);
		UiImage("RemoveAd", canvas).gameObject.AddComponent<RemoveAdButton>();
		BackButton(canvas, "SceneSelect");

		Transform carLock = UiTween("CarLock", canvas, "CarLock", false);
		carLock.parent.GetComponent<UITween>().hiddenPart = play.gameObject;
		garage.unlockPanel = PricePanel("Unlock", carLock, "Unlock");
		garage._UnlockAnimate = UiObject("LockIcon", carLock).AddComponent<UnlockAnimate>();
		Transform detail = UiTween("Detail", canvas, "Detail", false);
		garage.detailTween = detail.parent.GetComponent<UITween>();
		garage.detailTweens = new List<UITween>();
		garage.fullSpeedValue = 105;
		garage.upgradeProperty.Add(GarageBar("UpgradeBar", detail));
		garage.speedProperty.Add(GarageBar("SpeedBar", detail));
		garage.handleProperty.Add(GarageBar("HandleBar", detail));
		Transform upgrade = UiTween("UpgradePanel", canvas, "UpgradePanel", false);
		garage.upgradePanel = PricePanel("Upgrade", upgrade, "Upgrade");
		garage.upgradeFullAnim = UiObject("UpgradeFull", upgrade).AddComponent<UiAnimation>();
		garage.upgradeFullAnim.effect = UiObject("UpgradeFullEffect", garage.upgradeFullAnim.transform);
		garage.upgradeFullAnim.effect.SetActive(false);
		Transform paint = UiTween("PaintPanel", canvas, "PaintPanel", false);
		garage.paintItemControl = GarageRow<PaintItemControl>("PaintScroller", paint, GarageCell("PaintCell", paint));
		Transform wheel = UiTween("WheelPanel", canvas, "WheelPanel", false);
		garage.wheelControl = GarageRow<WheelItemControl>("WheelScroller", wheel, GarageCell("WheelCell", wheel));

		garage.onCustomTypeOrder = new List<GarageState> { GarageState.PaintCustom, GarageState.WheelCustom, GarageState.UpgradeCustom };
		garage.customTypeConfigs = new List<CustomTypeConfig>
		{
			GarageCustom(GarageState.Overview, "OverviewButton", canvas, "", "", ""),
			GarageCustom(GarageState.PaintCustom, "PaintButton", canvas, "PaintPanel", "FreashPartyBusSurface", "FreashPartyBusSurface_Temp_Color"),
			GarageCustom(GarageState.WheelCustom, "WheelButton", canvas, "WheelPanel", "FreashPartyBusSurface", "FreashPartyBusSurface_Temp_Wheel"),
			GarageCustom(GarageState.UpgradeCustom, "UpgradeButton", canvas, "UpgradePanel", "", ""),
		};

		garage.buyAllCarKey = "unlockallcars";
		garage.buyAllCarBtn = UiButton("BuyAll", canvas, garage.UnlockAllCar).gameObject;
		garage.buyAllText = UiText("BuyAllText", canvas).gameObject;
		garage.unlockAllDatas = new GameObject("UnlockAll").AddComponent<UnlockAllItems_Cars>();
		garage.unlockAllDatas.purchaseId = "unlockallcars";
		garage.unlockAllDatas.buyButton = UiButton("UnlockAllCars", canvas, garage.unlockAllDatas.OnBuyClick).gameObject;

		InfoWindow();
	}

	// The scene's message box (InfoWindowsCtrl), in the garage and the level.
	public static void InfoWindow()
	{
		InfoWindowsCtrl info = new GameObject("InfoWindow").AddComponent<InfoWindowsCtrl>();
		info.window = UiObject("Window", info.transform);
		info.messageText = UiText("Message", info.window.transform);
		info.priceText = UiText("Price", info.window.transform);
		info.yesButton = UiButton("InfoYes", info.window.transform, info.OnYes).gameObject;
		info.noButton = UiButton("InfoNo", info.window.transform, info.OnNo).gameObject;
		info.okButton = UiButton("InfoOk", info.window.transform, info.OnOk).gameObject;
		info.adButton = UiButton("InfoAd", info.window.transform, info.OnWatchAd).gameObject;
	}

	static T GarageRow<T>(string name, Transform parent, EnhancedScrollerCellView cell) where T : CarItemsControlBase
	{
		GameObject go = UiObject(name, parent);
		T control = go.AddComponent<T>();
		control.scroller = go.AddComponent<EnhancedScroller>();
		control.cellViewPrefab = cell;
		cell.gameObject.SetActive(false);
		return control;
	}

	static CarItemsView GarageCell(string name, Transform parent)
	{
		CarItemsView cell = UiObject(name, parent).AddComponent<CarItemsView>();
		cell.icon = UiImage("Icon", cell.transform);
		cell.carlock = UiObject("Lock", cell.transform);
		return cell;
	}

	static ToggleItem GarageToggle(Button button)
	{
		return button.gameObject.AddComponent<ToggleItem>();
	}

	static PropertyDisplayer GarageBar(string name, Transform parent)
	{
		PropertyDisplayer bar = UiObject(name, parent).AddComponent<PropertyDisplayer>();
		bar.bar = UiImage("Fill", bar.transform);
		bar.maxBar = UiImage("Max", bar.transform);
		bar.valueText = UiText("Value", bar.transform);
		return bar;
	}

	static CustomTypeConfig GarageCustom(GarageState state, string button, Transform parent, string panelTween, string refresh, string refreshTemp)
	{
		ThreeStateButton stateButton = UiObject(button, parent).AddComponent<ThreeStateButton>();
		stateButton._button = stateButton.gameObject.AddComponent<Button>();
		return new CustomTypeConfig
		{
			customType = state, customButton = stateButton, customPanelTweenId = panelTween,
			changeDataSoundEffect = "Menu_Click01", refreshDataMessage = refresh, refreshTempDataMessage = refreshTemp
		};
	}
}
