// The map picker's jobs: modes, maps, levels, rewards, unlock all, the top bar and panels, the gift tip.
using System.Collections.Generic;
using GameDataEditor;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestSetup;

public class MapPickerTests
{
	/// <summary>
	/// Starts the SceneSelect scene with 0.2 s of settling time and returns the saved user data.
	/// </summary>
	static GDEUserDataData StartSelect()
	{
		return Start("SceneSelect", 0.2f);
	}

	/// <summary>
	/// Shorthand for the widget manager singleton, which holds the panel stack.
	/// </summary>
	static WidgetManager Widgets
	{
		get { return wSingleton<WidgetManager>.Instance; }
	}

	[Fact]
	public void CareerModeIsBoughtWithCoinsOnlyWhenTheyCoverItThenPlaysIntoTheLevelPanel()
	{
		GDEUserDataData user = StartSelect();
		Commands.Run("click ModeButton");
		EngineHost.Run(0.5f);
		Assert.True(Widgets.CheckTopWidget(WidgetName.ModesSelectPanel));
		Assert.NotNull(Find("ModesSelectPanel(Clone)").GetComponent<ModeUnlockStateItems>());
		Assert.True(Active("Level/Selected/Play"));
		Commands.Run("click Career");
		Assert.True(Active("CareerLock"));
		Commands.Run("click Career/Selected/Play");
		Assert.True(Widgets.CheckTopWidget(WidgetName.ModesSelectPanel));
		// 1000 coins do not cover Career, so the coin click leaves it locked and charges nothing.
		Commands.Run("click CareerPrice/Coin");
		Assert.False(ModeInfo.GetSington().CareerIsUnlock);
		Assert.Equal(1000, user.money);

		// Free ride is always locked and offers no price.
		Main.EarnMoney(5000, false, false);
		Commands.Run("click FreeRide");
		// Calling the coin handler directly still buys nothing: the balance stays at 1000 + 5000 =
		// 6000.
		Commands.Run("call FreeRidePrice UnlockTypePanel.OnCoinClick");
		Assert.False(Active("FreeRidePrice/Coin") || Active("FreeRide/Selected/Play"));
		Assert.Equal(6000, user.money);

		Commands.Run("click Career");
		Commands.Run("click CareerPrice/Coin");
		// Career costs 5000 here: 6000 → 1000.
		Assert.True(ModeInfo.GetSington().CareerIsUnlock);
		Assert.Equal(1000, user.money);
		EngineHost.Run(0.1f);
		Assert.True(Active("CareerOpen") && !Active("CareerPrice"));
		Commands.Run("click Career/Selected/Play");
		EngineHost.Run(0.6f);
		Assert.Equal(ModeTypes.Career, ModeInfo.GetSington().nowModeType);
		// Career is saved as mode index 1, and the mode panel is removed from the stack as the
		// level panel opens.
		Assert.Equal(1, PlayerPrefs.GetInt("LastChooseModeIndex", 0));
		Assert.True(Widgets.CheckTopWidget(WidgetName.LevelSelectPanel));
		Assert.Null(Widgets.GetWidget(WidgetName.ModesSelectPanel));
	}

	[Fact]
	public void AMapIsChosenOrUnlockedAndInCareerASecondTapStartsIt()
	{
		GDEUserDataData user = StartSelect();
		// The maps span two pages, with one dot for each page.
		Assert.Equal(2, EngineHost.Find("Tiles").GetComponent<SelectType1>().maxPage);
		Assert.Equal(2, EngineHost.Find("Dots").GetComponent<PagePoint1>().points.Count);
		// The third map's tile (after the hidden template) turns to its page and picks it.
		Find("Tiles").transform.GetChild(3).GetComponent<Button>().onClick.Invoke();
		// Page indexes count from zero, so 1 is the second page; choosing the locked map records
		// it, but Next stays in SceneSelect.
		Assert.Equal(1, EngineHost.Find("Tiles").GetComponent<SelectType1>().nowPage);
		Assert.Equal("scene3", user.nowScene);
		Commands.Run("click Next");
		Assert.Equal("SceneSelect", Application.loadedLevelName);

		Main.EarnMoney(9000, false, false);
		// Scene 3 costs 9000: 10000 → 1000, and it stays chosen on the same page.
		Commands.Run("call SceneButton3/SceneUnlock/Unlock UnlockTypePanel.OnCoinClick");
		Assert.True(user.nowScene == "scene3" && "scene3".TryGetCustom<GDESceneDataData>().isunlcok);
		Assert.Equal(1000, user.money);
		EngineHost.Run(0.1f);
		Assert.Equal(1, EngineHost.Find("Tiles").GetComponent<SelectType1>().nowPage);

		ModeInfo.GetSington().nowModeType = ModeTypes.Career;
		// In Career, the first tap on a map only selects it; the second tap starts the ingame
		// scene at level 1.
		Commands.Run("call SceneButton1 SceneButton.OnClick");
		Assert.Equal("SceneSelect", Application.loadedLevelName);
		Commands.Run("call SceneButton1 SceneButton.OnClick");
		EngineHost.Step(0.02f);
		Assert.Equal("ingame", Application.loadedLevelName);
		Assert.Equal(1, user.nowlevel);
		Assert.Equal("scene1", user.nowScene);
	}

	[Fact]
	public void AnUnlockedLevelIconLoadsItsLevelAndALockedOneDoesNot()
	{
		GDEUserDataData user = StartSelect();
		"level1".TryGetCustom<GDELevelDataData>().nowStars = 2;
		Widgets.Push(WidgetName.LevelSelectPanel, true);
		EngineHost.Run(0.1f);
		LevelIcon one = Find("LevelPages/level1").GetComponent<LevelIcon>();
		// Two saved stars give two starOn sprites followed by one starOff.
		Assert.Equal(new[] { "starOn", "starOn", "starOff" }, System.Array.ConvertAll(one.stars, s => s.sprite.name));
		Assert.True(Find("LevelPages/level2").GetComponent<LevelIcon>().islock);
		// A locked icon's click leaves the scene unchanged.
		Find("LevelPages/level2").GetComponent<LevelIcon>().OnClick();
		Assert.Equal("SceneSelect", Application.loadedLevelName);
		// A size setter on an object with no Image has no view and leaves the object be.
		new GameObject("BareIcon").AddComponent<ImageSpriteSizeSetter>();
		// An empty result means the call ran without reporting an error.
		Assert.Equal("", Commands.Run("call BareIcon ImageSpriteSizeSetter.OnEnable"));
		one.OnClick();
		Assert.Equal(1, user.nowlevel);
		// An unlocked icon sets the level and goes through the Loading scene.
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void TheMapPickerCreditsAFinishedLevelsRewardOnce()
	{
		GDEUserDataData user = StartSelect();
		EngineHost.LoadScene("Cover");
		GDELevelDataData level5 = "level5".TryGetCustom<GDELevelDataData>();
		level5.isCompleted = true;
		// Returning with level 5 newly completed credits 200 coins (1000 → 1200) and shows the tip
		// for about 7 s; a later visit pays nothing more.
		EngineHost.LoadScene("SceneSelect");
		EngineHost.Run(0.2f);
		Assert.True(Widgets.CheckTopWidget(WidgetName.OutletsTipPanel));
		Assert.Equal(1200, user.money);
		EngineHost.Run(7f);
		Assert.Null(Widgets.GetWidget(WidgetName.OutletsTipPanel));
		EngineHost.LoadScene("SceneSelect");
		EngineHost.Run(0.2f);
		Assert.Equal(1200, user.money);

		// A level's two rewards show one after the other.
		EngineHost.LoadScene("Cover");
		"level10".TryGetCustom<GDELevelDataData>().isCompleted = true;
		EngineHost.LoadScene("SceneSelect");
		EngineHost.Run(0.2f);
		// Level 10 pays 400 coins (1200 → 1600); seven seconds later the second reward, 30 gold,
		// shows in its own tip.
		Assert.Equal(1600, user.money);
		EngineHost.Run(7f);
		Assert.Equal(30, user.gold);
		Assert.True(Widgets.CheckTopWidget(WidgetName.OutletsTipPanel));
		EngineHost.Run(7f);
		Assert.Null(Widgets.GetWidget(WidgetName.OutletsTipPanel));

		// With a claim dialog the reward is credited as well.
		EngineHost.LoadScene("Cover");
		"level15".TryGetCustom<GDELevelDataData>().isCompleted = true;
		EngineHost.LoadScene("SceneSelect");
		LotteryItemClaimDialog dialog = new GameObject("LevelClaim").AddComponent<LotteryItemClaimDialog>();
		dialog.icon = new GameObject("LevelClaimIcon").AddComponent<Image>();
		dialog.info = new GameObject("LevelClaimText").AddComponent<Text>();
		Get<SceneSelect>("SceneSelect").rewardClaimDialog = dialog;
		EngineHost.Run(0.2f);
		Assert.Equal("600 coins", dialog.info.text);
		// With a claim dialog set on SceneSelect, level 15's reward shows as "600 coins" and is
		// still credited: 1600 + 600 = 2200.
		Assert.Equal(2200, user.money);
	}

	[Fact]
	public void ASoldOutRewardIsSwappedForTheBackupOnce()
	{
		StartSelect();
		GDELevelDataData level = "level5".TryGetCustom<GDELevelDataData>();
		level.levelRewardItems.Add("carUnlock1".TryGetCustom<GDEUnLockItemData>());
		level.backupRewardItemKey = "LevelRewardCoin3";
		LevelSelectRewardTypes.CheckRewardItems(level);
		// The sold-out item makes the whole list end as the single backup item, and clearing the
		// backup key lets the swap happen only once.
		Assert.Equal(new[] { "LevelRewardCoin3" }, level.levelRewardItems.ConvertAll(i => i.Key));
		Assert.Equal(string.Empty, level.backupRewardItemKey);

		// A reward still in stock keeps the list.
		level.backupRewardItemKey = "LevelRewardCoin4";
		// LevelRewardCoin3 is in stock, so a new backup key changes nothing.
		LevelSelectRewardTypes.CheckRewardItems(level);
		Assert.Equal("LevelRewardCoin3", level.levelRewardItems[0].Key);
	}

	[Fact]
	public void UnlockAllMapsAndLevelsOnlyWhenPaid()
	{
		StartSelect();
		// Without payment, AllLevels unlocks nothing.
		Commands.Run("click AllLevels");
		Assert.False("scene4".TryGetCustom<GDESceneDataData>().isunlcok);
		Assert.False("level2".TryGetCustom<GDELevelDataData>().isunlcok);

		SDKManager.PurchasesPay = true;
		Commands.Run("click AllMaps");
		// AllMaps unlocks only the scenes, not the levels, and hides its own button.
		Assert.True("scene4".TryGetCustom<GDESceneDataData>().isunlcok);
		Assert.False("level2".TryGetCustom<GDELevelDataData>().isunlcok);
		Assert.False(Active("AllMaps"));
		Commands.Run("click AllLevels");
		Assert.True(GDEDataExtensions.GetDataList<GDELevelDataData>().TrueForAll(l => l.isunlcok));
		Assert.False(Active("AllLevels"));
		Assert.True(Widgets.CheckTopWidget(WidgetName.UnlockAniamtion));
	}

	[Fact]
	public void TopBarButtonsPushAndPopTheirPanelsKeepingOneChosen()
	{
		StartSelect();
		Commands.Run("click Daily");
		EngineHost.Run(0.7f);
		Assert.True(Widgets.CheckTopWidget(WidgetName.DailyPanel));
		Assert.True(Active("Daily/Chosen"));
		Commands.Run("click News");
		EngineHost.Run(0.7f);
		Assert.True(Widgets.CheckTopWidget(WidgetName.NewsPanel));
		// News replaces Daily, so the stack still holds one panel, and the chosen mark moves with
		// it.
		Assert.Equal(1, Widgets.nowStackSize);
		Assert.False(Active("Daily/Chosen"));
		Assert.True(Active("News/Chosen"));
		Assert.False(Active("Photos/Chosen"));
		Assert.True(Active("NewsPanel(Clone)/UnderBar") && !Active("NewsPanel(Clone)/Close"));
		// Clicking the button of the panel on top pops it; clicking again pushes it back.
		Commands.Run("click News");
		EngineHost.Run(0.7f);
		Assert.Equal(0, Widgets.nowStackSize);
		Commands.Run("click News");
		EngineHost.Run(0.7f);
		Assert.True(Widgets.CheckTopWidget(WidgetName.NewsPanel));

		Commands.Run("click Info");
		EngineHost.Run(0.7f);
		Assert.True(Widgets.CheckTopWidget(WidgetName.InfoContact));
		Assert.False(Active("News/Chosen"));
		Commands.Run("click Cash");
		EngineHost.Run(0.6f);
		Assert.True(Widgets.CheckTopWidget(WidgetName.ShopPanle));
		Assert.Equal(1, Widgets.nowStackSize);
		// The shop also replaces the panel on top, and the coin adder hides while it is open.
		Assert.False(Active("CoinAdder"));

		// The back button pops the panels, then leaves for the cover.
		Commands.Run("click BackButton");
		// The first back pops the open panel; only a back with no panels open leaves for the Cover
		// scene.
		EngineHost.Run(0.7f);
		Assert.Equal(0, Widgets.nowStackSize);
		Assert.Equal("SceneSelect", Application.loadedLevelName);
		EngineHost.Run(1f);
		Commands.Run("click BackButton");
		EngineHost.Run(0.4f);
		Assert.Equal("Cover", Application.loadedLevelName);
	}

	[Fact]
	public void TheModeButtonChoosesItselfWhileItsPanelIsOnTop()
	{
		StartSelect();
		// A saved choice beyond the panel's modes opens it on the last one.
		PlayerPrefs.SetInt("LastChooseModeIndex", 3);
		Commands.Run("click ModeButton");
		EngineHost.Run(0.5f);
		// The saved index 3 is clamped to 2 as the panel opens on its last mode.
		Assert.Equal(2, PlayerPrefs.GetInt("LastChooseModeIndex", 0));
		Assert.True(EngineHost.Find("ModeButton").GetComponent<ThreeStateButton>().choosed);
		// A second click on the mode button closes its panel and clears the chosen state.
		Commands.Run("click ModeButton");
		EngineHost.Run(0.5f);
		Assert.Null(Widgets.GetWidget(WidgetName.ModesSelectPanel));
		Assert.False(EngineHost.Find("ModeButton").GetComponent<ThreeStateButton>().choosed);
	}

	[Fact]
	public void TheSpecialOfferCountsDownAndItsItemsAreABackStep()
	{
		GDEUserDataData user = StartSelect();
		// The offer timer starts at one hour.
		Assert.Equal("01:00:00", EngineHost.Find("TimeLeft").GetComponent<Text>().text);
		Commands.Run("click OpenOffer");
		Assert.True(Active("OfferItems"));
		EngineHost.Run(0.1f);
		Assert.False(Active("ModeLabel"));
		Commands.Run("click ShowOffer");
		EngineHost.Run(0.1f);
		Assert.True(Active("OfferTab"));
		Assert.Equal("special offer 1", Find("OfferTab/OfferItem/Text").GetComponent<Text>().text);
		SDKManager.PurchasesPay = true;
		Commands.Run("click OfferPrice/Dollar");
		// The paid offer adds 5000 coins (1000 → 6000), closes the items and moves on to offer2.
		Assert.Equal(6000, user.money);
		Assert.False(Active("OfferItems"));
		Assert.Equal("offer2", SpecialOfferScroll.Instance.currentOffsetData.Key);

		Widgets.Pop();
		Commands.Run("click OpenOffer");
		// The back action closes the open offer items and brings the timer back.
		MainBackButton.OnBackAction(SpecialOfferScroll.Instance);
		Assert.False(Active("OfferItems"));
		Assert.True(Active("OfferTimer"));
	}

	[Fact]
	public void TheFirstPurchaseGiftGivesCoinsAndTheGiftCarOnce()
	{
		GDEUserDataData user = StartSelect();
		Commands.Run("click FirstPurchase");
		EngineHost.Run(0.7f);
		// An unpaid click leaves the purchase panel on top.
		Commands.Run("click FirstPurchasePrice/Dollar");
		Assert.True(Widgets.CheckTopWidget(WidgetName.FirstPurchasePanel));
		SDKManager.PurchasesPay = true;
		Commands.Run("click FirstPurchasePrice/Dollar");
		Assert.True(Widgets.CheckTopWidget(WidgetName.FirstPurchaseTipPanel));
		// Once paid, the tip panel replaces the purchase panel and the purchase button turns off.
		Assert.Equal(1, Widgets.nowStackSize);
		Assert.False(FirstPurchaseSingleton.instance.CheckButtonState());
		EngineHost.Run(1f);
		Assert.True(Active("GlowEffect"));
		EngineHost.Run(4f);
		Assert.False(Active("Gift") || Active("Sparkles"));
		EngineHost.Run(2.5f);
		Assert.Null(Widgets.GetWidget(WidgetName.FirstPurchaseTipPanel));
		// The gift adds 100000 coins (1000 → 101000) and unlocks car8 only, and the panel no
		// longer offers a price.
		Assert.Equal(101000, user.money);
		Assert.True("car8".TryGetCustom<GDECarData>().isunlcok);
		Assert.False("car2".TryGetCustom<GDECarData>().isunlcok);
		Commands.Run("click FirstPurchase");
		EngineHost.Run(0.7f);
		Assert.True(Widgets.CheckTopWidget(WidgetName.FirstPurchasePanel));
		Assert.False(Active("FirstPurchasePrice/Dollar"));
	}
}
