// Jobs: browse the cars, unlock and upgrade them, buy them all, customise paint and wheels, leave to play;
// then the unlock rules' refusals.
using DarkTonic.MasterAudio;
using GameDataEditor;
using milaTor.Widget;
using UnityEngine;
using Xunit;
using static TestSetup;

public class GarageTests
{
	static Garage StartGarage()
	{
		Start("Garage", 0.6f);
		return Garage.instanse;
	}

	static GDEUserDataData User
	{
		get { return Main.Sington().GetUserData(); }
	}

	[Fact]
	public void BrowsingShowsTheCarItsBarsLockAndCamera()
	{
		Garage garage = StartGarage();
		// The stat bars show from the start; the tree placeholder took its skin.
		Assert.True(Get<UITween>("DetailTween").isShow);
		Assert.NotNull(EngineHost.Find("SnowPine(Clone)") ?? EngineHost.Find("SnowFir(Clone)"));
		// The touch pad turns the camera rig.
		Commands.Run("axis TX 1");
		EngineHost.Run(1f);
		Commands.Run("axis TX 0");
		Assert.InRange(Get<CameraTouchCtrl>("CameraRig").angle.y, 0.4f, 0.6f);
		Commands.Run("click Right");
		EngineHost.Run(0.6f);
		Assert.Equal(1, garage.nowCar);
		Assert.True(EngineHost.Find("car2(Clone)").activeSelf);
		Assert.False(EngineHost.Find("car1(Clone)").activeSelf);
		Assert.True(Get<UITween>("CarLockTween").isShow);
		Assert.Equal(60f, Get<RCCCarControllerV2>("car2(Clone)").maxspeed);
		Assert.Equal(60f / 105f, Get<PropertyDisplayer>("SpeedBar").bar.fillAmount, 3);
		Assert.Equal(32f / 60f, Get<PropertyDisplayer>("HandleBar").bar.fillAmount, 3);
		// A show or hide asked for while the other plays ends as asked last.
		Commands.Run("click Left");
		Commands.Run("click Right");
		EngineHost.Run(0.6f);
		Assert.True(Get<UITween>("CarLockTween").isShow);
		Commands.Run("click Left");
		EngineHost.Run(0.6f);
		Commands.Run("click Right");
		Commands.Run("click Left");
		EngineHost.Run(0.6f);
		Assert.True(Get<UITween>("CarLockTween").isHide);
		Commands.Run("click Right");

		Commands.Run("call CarScroller EnhancedScroller.Drag -2");
		Assert.Equal(7, garage.nowCar);
		Assert.Equal("8", Get<UnityEngine.UI.Text>("CarIndex").text);

		Commands.Run("click OverviewButton");
		EngineHost.Run(0.6f);
		Assert.Equal(GarageState.Overview, garage.currentState);
		Commands.Run("click Area");
		Commands.Run("click Area");
		Assert.Equal(GarageState.Detail, garage.currentState);
		Assert.Equal(GarageState.Detail, garage.garageCamera.targetState);
		Assert.False(EngineHost.Find("Left").activeSelf);

		// Handed back under a turned parent, the floor turns on from its own pose.
		Transform floor = EngineHost.Find("Floor").transform;
		floor.SetParent(new GameObject("Turntable").transform, false);
		floor.parent.eulerAngles = new Vector3(0, 90, 0);
		Commands.Run("click OverviewButton");
		EngineHost.Run(1f);
		Assert.InRange(floor.localEulerAngles.y, 0f, 10f);
	}

	[Fact]
	public void ACarIsUnlockedWithCoinsOnlyWhenTheyAreEnoughOrWithGold()
	{
		Garage garage = StartGarage();
		Commands.Run("click Right");
		Commands.Run("click UnlockCoin");
		Assert.False(garage.GetNowCar().isunlcok);
		Assert.Equal(1000, User.money);

		Main.EarnMoney(3000, false, false);
		Commands.Run("click UnlockCoin");
		Assert.True(garage.GetNowCar().isunlcok);
		Assert.Equal(1000, User.money);
		Assert.Contains("Buy", MasterAudio.PlayedSounds);
		Assert.False(EngineHost.Find("UnlockCoin").activeSelf);

		Commands.Run("call CarScroller EnhancedScroller.Drag 3");
		Assert.Equal("car5", garage.GetNowCar().Key);
		Commands.Run("click UnlockGold");
		Assert.False(garage.GetNowCar().isunlcok);
		Main.EarnMoney(50, false, true);
		Commands.Run("click UnlockGold");
		Assert.True(garage.GetNowCar().isunlcok);
		Assert.Equal(10, User.gold);
	}

	[Fact]
	public void ACarIsUpgradedUpToItsMaxLevel()
	{
		Garage garage = StartGarage();
		Main.EarnMoney(10000, false, false);
		for (int i = 0; i < 6; i++)
		{
			Commands.Run("click UpgradeCoin");
		}
		Assert.Equal(5, garage.GetNowCar().nowLevel);
		Assert.Equal(11000 - 5 * 800, User.money);
		Assert.True(EngineHost.Find("UpgradeFullEffect").activeSelf);
		Assert.False(EngineHost.Find("UpgradeCoin").activeSelf);
		Assert.Equal(1f, Get<PropertyDisplayer>("UpgradeBar").bar.fillAmount);
	}

	[Fact]
	public void BuyingAllCarsNeedsAPaidPurchase()
	{
		Garage garage = StartGarage();
		Commands.Run("click BuyAll");
		Assert.False(garage.cars[1].isunlcok);
		Assert.True(EngineHost.Find("BuyAll").activeSelf);

		SDKManager.PurchasesPay = true;
		Commands.Run("click BuyAll");
		Assert.True(garage.cars.TrueForAll(c => c.isunlcok));
		Assert.False(EngineHost.Find("BuyAll").activeSelf);
		Assert.Equal(0, "carUnlock2".TryGetCustom<GDEUnLockItemData>().goodCount);
		Assert.True(WidgetManager.Instance.CheckTopWidget(WidgetName.UnlockAniamtion));
	}

	[Fact]
	public void PaintIsAppliedWhenOwnedTriedWhenLockedAndUnlockedByAnAd()
	{
		Garage garage = StartGarage();
		GDECarData car = garage.GetNowCar();
		PartyBus bus = Get<PartyBus>("car1(Clone)");
		Commands.Run("click PaintButton");
		Commands.Run("call PaintScroller EnhancedScroller.Drag 0");
		Assert.Equal("car1_Paint2", car.temppaint.Key);
		Assert.Equal("car1_Paint1", car.nowpaint.Key);
		Assert.Equal("car1_Paint2", bus.bodyTexture.name);

		// Leaving puts the locked paint back.
		EngineHost.Run(0.6f);
		Commands.Run("click CustomBack");
		Assert.Equal("car1_Paint1", car.temppaint.Key);
		Assert.Equal("car1_Paint1", bus.bodyTexture.name);

		// With an ad ready, leaving offers it; watching it unlocks and applies the paint.
		EngineHost.Run(0.6f);
		Commands.Run("click PaintButton");
		Commands.Run("call PaintScroller EnhancedScroller.Drag 0");
		EngineHost.Run(0.6f);
		SDKManager.RewardAdReady = true;
		Commands.Run("click CustomBack");
		Assert.True(EngineHost.Find("Window").activeSelf);
		Commands.Run("click InfoAd");
		Assert.True(car.paint_list[1].isunlcok);
		Assert.Equal("car1_Paint2", car.nowpaint.Key);
		Assert.False(EngineHost.Find("Window").activeSelf);

		// An owned wheel is applied at once.
		EngineHost.Run(0.6f);
		car.wheel_list[2].isunlcok = true;
		Commands.Run("click WheelButton");
		Commands.Run("call WheelScroller EnhancedScroller.Drag 1");
		Assert.Equal("car1_Wheel3", car.nowwheel.Key);
		Assert.Equal("car1_Wheel3", bus.wheelTexture.name);
	}

	[Fact]
	public void PlaySavesTheCarRefreshesItAndOpensTheModePanel()
	{
		Garage garage = StartGarage();
		EngineHost.Run(1.5f);
		Assert.True(WidgetManager.Instance.CheckTopWidget(WidgetName.DailyPanel));
		WidgetManager.Instance.Pop();

		// A locked car cannot be played: the lock takes Play away.
		Commands.Run("click Right");
		Commands.Run("click Play");
		Assert.Equal("car1", User.nowcar);
		Main.EarnMoney(3000, false, false);
		Commands.Run("click UnlockCoin");
		EngineHost.Run(0.6f);
		garage.GetNowCar().nowLevel = 2;
		Commands.Run("click Play");
		Assert.Equal("car2", User.nowcar);
		Assert.Equal(60f + 2 * 3f, Get<RCCCarControllerV2>("car2(Clone)").maxspeed);
		Assert.True(WidgetManager.Instance.CheckTopWidget(WidgetName.ModesSelectPanel));

		// The daily panel comes on the first entry of a day only.
		EngineHost.LoadScene("Garage");
		EngineHost.Run(2.5f);
		Assert.False(WidgetManager.Instance.CheckTopWidget(WidgetName.DailyPanel));
	}

	[Fact]
	public void UnlockPanelsRefuseWithoutPayingAndOfferNothingWhenSoldOut()
	{
		Garage garage = StartGarage();
		Commands.Run("click Right");
		// No ad ready: nothing unlocks.
		Commands.Run("click UnlockAd");
		Assert.False(garage.GetNowCar().isunlcok);
		// The billing stand-in does not pay for a dollar price.
		Commands.Run("click Right");
		Commands.Run("click UnlockDollar");
		Assert.False(garage.GetNowCar().isunlcok);
		// A car whose unlock item is sold out offers no price.
		garage.cars[3].unLockItem.goodCount = 0;
		Commands.Run("click Right");
		Assert.False(EngineHost.Find("UnlockCoin").activeSelf);
		Assert.False(EngineHost.Find("UnlockDollar").activeSelf);
		// Upgrading with too few coins charges nothing.
		User.money = 100;
		Commands.Run("click UpgradeCoin");
		Assert.Equal(0, garage.GetNowCar().nowLevel);
		Assert.Equal(100, User.money);
	}
}
