// The map picker ("SceneSelect" scene) with the top bar, the back button, the mode button and the special
// offer, and the widgets they open: ModesSelectPanel, LevelSelectPanel, DailyPanel, the news/info/photo/spin/outlets
// panels, the first-purchase offer, OutletsTipPanel, FirstPurchaseTipPanel, CompositeShops (the offer tab) and
// UnlockAniamtion.
using System.Collections.Generic;
using GameDataEditor;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	static partial void RegisterMenusSelect()
	{
		EngineHost.RegisterScene("SceneSelect", SceneSelectScene);
		Widget(WidgetName.ModesSelectPanel, ModesSelectPanel);
		Widget(WidgetName.LevelSelectPanel, LevelSelectPanel);
		Widget(WidgetName.DailyPanel, () => new GameObject("DailyPanel").AddComponent<DailyPanelW>().gameObject);
		Widget(WidgetName.NewsPanel, () => TopBarPanel("NewsPanel"));
		Widget(WidgetName.InfoContact, () => TopBarPanel("InfoContact"));
		Widget(WidgetName.PhotoPanel, () => TopBarPanel("PhotoPanel"));
		Widget(WidgetName.SpinPrizeWheelPanel, () => TopBarPanel("SpinPrizeWheelPanel"));
		Widget(WidgetName.OutletsPanel, () => TopBarPanel("OutletsPanel"));
		Widget(WidgetName.FirstPurchasePanel, FirstPurchasePanel);
		Widget(WidgetName.UnlockAniamtion, () => new GameObject("UnlockAniamtion").AddComponent<Widget>().gameObject);
		Widget(WidgetName.OutletsTipPanel, () => TipPanel<ItemsTipW>("OutletsTipPanel"));
		Widget(WidgetName.FirstPurchaseTipPanel, () => TipPanel<FirstPurchaseTipW>("FirstPurchaseTipPanel"));
		Widget(WidgetName.CompositeShops, CompositeShops);
	}

	// A widget's prefab, at the path the WidgetManager loads it from.
	static void Widget(WidgetName id, System.Func<GameObject> build)
	{
		EngineHost.RegisterPrefab(wSingleton<WidgetManager>.Instance.GetWidgetPrefabPath(id), build);
	}

	// "SceneSelect": "SceneList" (LevelListMaker: "SceneButton1".."SceneButton4" from the hidden "SceneButton", each
	// with its "Unlock" price panel (UnlockTypePanel), "Lock", "Outline", "TapText", its "Levels" (one LevelIcon a
	// level of that map, named by the level key) and "SceneUnlock"), "Tiles" (SelectType1, two tiles a page: the
	// SceneButtonShow clones, buttons), "Dots" (PagePoint1), buttons "Back", "Next", "AllMaps", "AllLevels"; "TopBar",
	// "BackButton" (MainBackButton to "Cover"), "ModeButton" (WidgetButton: ModesSelectPanel) and "SpecialOffer".
	static void SceneSelectScene()
	{
		Main.Sington();
		GameObject canvas = new GameObject("Canvas");
		SceneSelect select = UiObject("SceneSelect", canvas.transform).AddComponent<SceneSelect>();
		select.selectText = UiText("SelectText", canvas.transform);
		select.info = UiText("InfoText", canvas.transform);
		select.allMapsKey = "unlockallmaps";
		select.allLevelsKey = "unlockalllevels";
		select.allMapsButton = UiButton("AllMaps", canvas.transform, select.UnlockAllMapsClicked).gameObject;
		select.allLevelsButton = UiButton("AllLevels", canvas.transform, select.UnlockAllLevel).gameObject;
		UiButton("Back", canvas.transform, select.OnBack);
		UiButton("Next", canvas.transform, select.OnNext);

		GameObject tiles = UiObject("Tiles", canvas.transform);
		SelectType1 pager = tiles.AddComponent<SelectType1>();
		pager.content = tiles.AddComponent<RectTransform>();
		pager.itemsPerPage = 2;
		pager.pageWidth = 800f;
		select.page = pager;
		SceneButtonShow show = UiObject("SceneShow", tiles.transform).AddComponent<SceneButtonShow>();
		show.gameObject.AddComponent<RectTransform>();
		show.gameObject.AddComponent<Button>().onClick.AddListener(show.Topage);
		show.mapName = UiText("MapName", show.transform);
		show.unlockImg = UiImage("UnlockImg", show.transform);
		show.bg = UiImage("Bg", show.transform);
		show.choosedBg = Resources.Load<Sprite>("UI/choosed");
		show.unchoosedBg = Resources.Load<Sprite>("UI/unchoosed");
		show.selectType = pager;
		select.sceneShowPrefab = show.gameObject;
		PagePoint1 dots = UiObject("Dots", canvas.transform).AddComponent<PagePoint1>();
		dots.selector = pager;
		dots.choosePoint = Resources.Load<Sprite>("UI/point");
		dots.noChoosePoint = Resources.Load<Sprite>("UI/pointOff");

		GameObject list = UiObject("SceneList", canvas.transform);
		select.sceneCreator = list.AddComponent<LevelListMaker>();
		SceneButton button = UiObject("SceneButton", list.transform).AddComponent<SceneButton>();
		button.gameObject.AddComponent<Button>().onClick.AddListener(button.OnClick);
		select.sceneCreator.template = button.gameObject;
		button.sceneName = UiText("SceneName", button.transform);
		button.view = UiImage("View", button.transform);
		button.lockImage = UiImage("Lock", button.transform);
		button.outLine = UiImage("Outline", button.transform);
		button.tapText = UiObject("TapText", button.transform);
		button.passImg = UiImage("Pass", button.transform);
		button.unlockAni = button.lockImage.gameObject.AddComponent<UnlockAnimate>();
		button.sceneUnlock = UiObject("SceneUnlock", button.transform);
		button.unlockType = PricePanel("Unlock", button.sceneUnlock.transform);
		button.tweenList = new List<UITween> { UiTween("LevelsTween", button.transform, "SceneLevels", false).parent.GetComponent<UITween>() };
		GameObject levels = UiObject("Levels", button.transform);
		levels.SetActive(false);
		button.copyLevel = LevelIconTemplate(levels.transform);

		TopBar(canvas.transform);
		BackButton(canvas.transform, "Cover").checkifNeedItem = true;
		WidgetButton mode = UiObject("ModeButton", canvas.transform).AddComponent<WidgetButton>();
		mode.widgetData = new WidgetPushData(WidgetName.ModesSelectPanel, true);
		mode.button = mode.gameObject.AddComponent<Button>();
		mode.widgetStateItem = mode.gameObject.AddComponent<ThreeStateButton>();
		WidgetConflictDetect conflict = mode.gameObject.AddComponent<WidgetConflictDetect>();
		conflict.conflictWidgets.Add(WidgetName.SpecialOfferScroll);
		conflict.setActiveItems.Add(UiObject("ModeLabel", mode.transform));
		SpecialOffer(canvas.transform);
	}

	// A price panel (UnlockTypePanel) with "<prefix>Coin", "<prefix>Gold", "<prefix>Dollar" and "<prefix>Ad" buttons
	// and their price texts.
	static UnlockTypePanel PricePanel(string name, Transform parent, string prefix = "")
	{
		UnlockTypePanel panel = UiObject(name, parent).AddComponent<UnlockTypePanel>();
		panel.coinButton = UiButton(prefix + "Coin", panel.transform, panel.OnCoinClick).gameObject;
		panel.goldButton = UiButton(prefix + "Gold", panel.transform, panel.OnGoldClick).gameObject;
		panel.dollarButton = UiButton(prefix + "Dollar", panel.transform, panel.OnDollarClick).gameObject;
		panel.adButton = UiButton(prefix + "Ad", panel.transform, panel.OnWatchAdClick).gameObject;
		panel.coinText = UiText("CoinPrice", panel.coinButton.transform);
		panel.goldText = UiText("GoldPrice", panel.goldButton.transform);
		panel.usdText = UiText("UsdPrice", panel.dollarButton.transform);
		return panel;
	}

	// A level icon: "Number", "Lock", three "Star" images, its reward slots (item icons fitted in 96 x 64 by
	// ImageSpriteSizeSetter) and the "RewardFlag".
	static LevelIcon LevelIconTemplate(Transform parent)
	{
		LevelIcon icon = UiObject("LevelIcon", parent).AddComponent<LevelIcon>();
		icon.gameObject.AddComponent<Button>().onClick.AddListener(icon.OnClick);
		icon.levelText = UiText("Number", icon.transform);
		icon.lockimage = UiImage("Lock", icon.transform);
		icon.star = UiImage("Stars", icon.transform);
		icon.stars = new[] { UiImage("Star1", icon.star.transform), UiImage("Star2", icon.star.transform), UiImage("Star3", icon.star.transform) };
		icon.lightStar = Resources.Load<Sprite>("UI/starOn");
		icon.darkStar = Resources.Load<Sprite>("UI/starOff");
		icon.levelRewardRoot = UiObject("Rewards", icon.transform);
		icon.levelReward = new LevelRewardInfo[2];
		for (int i = 0; i < 2; i++)
		{
			LevelRewardInfo info = new LevelRewardInfo();
			info.rewardRoot = UiObject("Reward" + (i + 1), icon.levelRewardRoot.transform);
			info.rewardImg = UiImage("Icon", info.rewardRoot.transform);
			info.rewardText = UiText("Text", info.rewardRoot.transform);
			icon.levelReward[i] = info;
		}
		icon.itemLayoutRoot = UiObject("Items", icon.transform);
		for (int i = 0; i < 2; i++)
		{
			ItemsLayout item = UiObject("Item" + (i + 1), icon.itemLayoutRoot.transform).AddComponent<ItemsLayout>();
			item.icon = UiImage("Icon", item.transform);
			item.icon.rectTransform.sizeDelta = new Vector2(96f, 64f);
			item.icon.gameObject.AddComponent<ImageSpriteSizeSetter>().setNativeSize = false;
			item.info = UiText("Text", item.transform);
			icon.itemLayout.Add(item);
		}
		icon.rewardAvaliableFlag = UiObject("RewardFlag", icon.transform);
		return icon;
	}

	// "TopBar" (TopBarW): ThreeStateButtons "Daily", "DailySpin", "Photos", "Outlets", "FirstPurchase", "Info",
	// "Setting", "News" (each with a "Chosen" look, "Daily" with a "Light", "FirstPurchase" holding the scene's
	// FirstPurchaseSingleton), buttons "Cash" and "Gold", and the "CoinAdder" tween.
	static void TopBar(Transform parent)
	{
		GameObject bar = UiObject("TopBar", parent);
		bar.SetActive(false);
		TopBarW top = bar.AddComponent<TopBarW>();
		top.dailyButton = BarButton("Daily", bar.transform);
		top.dailyButton.lightLook = UiObject("Light", top.dailyButton.transform);
		top.dailySpinButton = BarButton("DailySpin", bar.transform);
		top.photosButton = BarButton("Photos", bar.transform);
		top.outletsButton = BarButton("Outlets", bar.transform);
		top.firstPuechaseButton = BarButton("FirstPurchase", bar.transform);
		top.firstPuechaseButton.gameObject.AddComponent<FirstPurchaseSingleton>();
		top.infoButton = BarButton("Info", bar.transform);
		top.settingButton = BarButton("Setting", bar.transform);
		top.newsButton = BarButton("News", bar.transform);
		top.cashButton = UiButton("Cash", bar.transform, null);
		top.golaButton = UiButton("Gold", bar.transform, null);
		UiTween("CoinAdder", bar.transform, "CoinAdder", true);
		bar.SetActive(true);
	}

	static ThreeStateButton BarButton(string name, Transform parent)
	{
		ThreeStateButton button = UiObject(name, parent).AddComponent<ThreeStateButton>();
		button._button = button.gameObject.AddComponent<Button>();
		button.choosedLook = UiObject("Chosen", button.transform);
		button.choosedLook.SetActive(false);
		return button;
	}

	// A panel opened from the top bar (WidgetConflictTopBarW): "Close" shows only without a top bar.
	static GameObject TopBarPanel(string name)
	{
		GameObject panel = new GameObject(name);
		panel.SetActive(false);
		WidgetConflictTopBarW widget = panel.AddComponent<WidgetConflictTopBarW>();
		widget.closeButton = UiButton("Close", panel.transform, () => wSingleton<WidgetManager>.Instance.Pop()).gameObject;
		widget.itemWithTopbar.Add(UiObject("UnderBar", panel.transform));
		panel.SetActive(true);
		return panel;
	}

	// FirstPurchasePanel: a top-bar panel with the offer's "FirstPurchasePrice" panel (FirstPurchaseOffer).
	static GameObject FirstPurchasePanel()
	{
		GameObject panel = TopBarPanel("FirstPurchasePanel");
		panel.AddComponent<FirstPurchaseOffer>().unlockPanel = PricePanel("FirstPurchasePrice", panel.transform);
		return panel;
	}

	// "SpecialOffer" (SpecialOfferScroll): "OfferTimer" with "TimeLeft" and the "OpenOffer" button, "OfferItems"
	// with the offer's "Buy" panel (opens CompositeShops).
	static void SpecialOffer(Transform parent)
	{
		GameObject offer = UiObject("SpecialOffer", parent);
		offer.SetActive(false);
		SpecialOfferScroll scroll = offer.AddComponent<SpecialOfferScroll>();
		scroll.timerRoot = UiObject("OfferTimer", offer.transform);
		scroll.showingTimeRemains.Add(UiText("TimeLeft", scroll.timerRoot.transform));
		UiButton("OpenOffer", scroll.timerRoot.transform, scroll.ShowSpecialOfferItems);
		scroll.itemsRoot = UiObject("OfferItems", offer.transform);
		UiButton("ShowOffer", scroll.itemsRoot.transform, () => wSingleton<WidgetManager>.Instance.Push(WidgetName.CompositeShops, true));
		offer.SetActive(true);
	}

	// "CompositeShops": its tab "OfferTab" (SpecialOfferLayoutW) with "OfferLeft", the "OfferPrice" panel and one item slot.
	static GameObject CompositeShops()
	{
		GameObject shops = new GameObject("CompositeShops");
		shops.SetActive(false);
		CompositieWidget composite = shops.AddComponent<CompositieWidget>();
		SpecialOfferLayoutW tab = UiObject("OfferTab", shops.transform).AddComponent<SpecialOfferLayoutW>();
		tab.parentCompositieWidget = composite;
		tab.unlockPanel = PricePanel("OfferPrice", tab.transform);
		tab.remainTimeText.Add(UiText("OfferLeft", tab.transform));
		SpecialOfferItemsLayout item = UiObject("OfferItem", tab.transform).AddComponent<SpecialOfferItemsLayout>();
		item.icon = UiImage("Icon", item.transform);
		item.info = UiText("Text", item.transform);
		tab.layouts.Add(item);
		tab.gameObject.SetActive(false);
		composite.tabs.Add(tab);
		shops.SetActive(true);
		return shops;
	}

	// ModesSelectPanel (ModeSelect over "Level", "Career", "FreeRide", chosen by their buttons, each with a "Selected"
	// flag holding its "Play", shown while the mode is unlocked): the chosen career mode shows "CareerLock" with its
	// "CareerPrice" panel (careerModeUnlock) or "CareerOpen"; the chosen free ride its "FreeRidePrice" panel
	// (freeRideModeUnlock, no price); ModeUnlockStateItems keeps the modes' lock marks; "LevelModeUI"/"CareerModeUI"
	// follow the saved mode (ModeSelectUISetter); tween "ModelPanel".
	static GameObject ModesSelectPanel()
	{
		Main.Sington();
		GameObject panel = new GameObject("ModesSelectPanel");
		panel.SetActive(false);
		panel.AddComponent<Widget>();
		UiTween("ModelPanel", panel.transform, "ModelPanel", true);
		ModeSelect select = panel.AddComponent<ModeSelect>();
		ModeSelect_Level level = ModeButton<ModeSelect_Level>("Level", panel.transform, select);
		ModeSelect_Career career = ModeButton<ModeSelect_Career>("Career", panel.transform, select);
		ModeSelect_FreeRide free = ModeButton<ModeSelect_FreeRide>("FreeRide", panel.transform, select);
		GameObject careerLock = UiObject("CareerLock", career.selectFlags[0].transform);
		career.unLockType = PricePanel("CareerPrice", careerLock.transform);
		career.unLockItemPrice = "careerModeUnlock".TryGetCustom<GDEUnLockItemData>();
		career.lockStateItems.Add(careerLock);
		career.hasUnLockStateItems.Add(UiObject("CareerOpen", career.selectFlags[0].transform));
		free.unLockType = PricePanel("FreeRidePrice", free.selectFlags[0].transform);
		free.unLockItemPrice = "freeRideModeUnlock".TryGetCustom<GDEUnLockItemData>();
		select.modeList = new List<ModeSelectBaseButton> { level, career, free };
		SetField(select, "initWithLastMode", true);
		panel.AddComponent<ModeUnlockStateItems>().modeList.AddRange(select.modeList);
		ModeSelectUISetter setter = panel.AddComponent<ModeSelectUISetter>();
		setter.modeItems.Add(ModeItems(level, UiObject("LevelModeUI", panel.transform)));
		setter.modeItems.Add(ModeItems(career, UiObject("CareerModeUI", panel.transform)));
		panel.SetActive(true);
		return panel;
	}

	static T ModeButton<T>(string name, Transform parent, ModeSelect select) where T : ModeSelectBaseButton
	{
		T mode = UiObject(name, parent).AddComponent<T>();
		mode.modeName = name;
		ModeClick click = mode.gameObject.AddComponent<ModeClick>();
		click.select = select;
		click.mode = mode;
		mode.gameObject.AddComponent<Button>().onClick.AddListener(click.Click);
		mode.selectFlags.Add(UiObject("Selected", mode.transform));
		mode.hasUnLockStateItems.Add(UiButton("Play", mode.selectFlags[0].transform, select.OnPlayCurrentSeelctMode).gameObject);
		return mode;
	}

	static ModeSelectUISetter.ModeItems ModeItems(ModeSelectBaseButton mode, GameObject item)
	{
		ModeSelectUISetter.ModeItems items = new ModeSelectUISetter.ModeItems();
		items.modeType = mode;
		items.items.Add(item);
		return items;
	}

	static void SetField(object target, string name, object value)
	{
		target.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(target, value);
	}

	// LevelSelectPanel (LevelSelectW, LevelSelect): "LevelPages" (PageSelect, 10 icons a page) with a LevelIcon a level,
	// named by its key; "UnlockAllLevels" (UnlockAllItems_Levels, button "BuyAllLevels"); the level rewards
	// (LevelSelectRewardTypes) with "ClaimDialog" (button "Claim") and the coins/gold flying to "CashNum"/"GoldNum".
	static GameObject LevelSelectPanel()
	{
		GameObject panel = new GameObject("LevelSelectPanel");
		panel.SetActive(false);
		panel.AddComponent<LevelSelectW>();
		LevelSelect select = panel.AddComponent<LevelSelect>();
		GameObject pages = UiObject("LevelPages", panel.transform);
		select.pageSelect = pages.AddComponent<PageSelect>();
		select.pageSelect.content = pages.AddComponent<RectTransform>();
		select.pageSelect.itemsPerPage = 10;
		select.maker = pages.AddComponent<LevelListMaker>();
		select.maker.template = LevelIconTemplate(pages.transform).gameObject;
		UnlockAllItems_Levels all = UiObject("UnlockAllLevels", panel.transform).AddComponent<UnlockAllItems_Levels>();
		all.purchaseId = "unlockalllevels";
		all.buyButton = UiButton("BuyAllLevels", all.transform, all.OnBuyClick).gameObject;
		select.unlockAllDatas = all;
		LevelSelectRewardTypes reward = UiObject("LevelRewards", panel.transform).AddComponent<LevelSelectRewardTypes>();
		reward.claimDialog = UiObject("ClaimDialog", panel.transform).AddComponent<LotteryItemClaimDialog>();
		reward.claimDialog.icon = UiImage("Icon", reward.claimDialog.transform);
		reward.claimDialog.info = UiText("Text", reward.claimDialog.transform);
		UiButton("Claim", reward.claimDialog.transform, reward.claimDialog.OnClaimClick);
		reward.claimDialog.gameObject.SetActive(false);
		reward.rewardTypes.Add(RewardFly("CashFly", panel.transform, "CashNum", FinalPosition.PositionType.CashNum));
		reward.rewardTypes.Add(RewardFly("GoldFly", panel.transform, "GoldNum", FinalPosition.PositionType.GoldMoneyNum));
		select.levelReward = reward;
		panel.SetActive(true);
		return panel;
	}

	static RewardAnimType RewardFly(string name, Transform parent, string counter, FinalPosition.PositionType type)
	{
		RewardAnimType fly = UiObject(name, parent).AddComponent<RewardAnimType>();
		fly.icon = UiImage("Icon", fly.transform);
		fly.info = UiText("Text", fly.transform);
		fly.target = UiObject(counter, parent).AddComponent<FinalPosition>();
		fly.target.positionType = type;
		fly.target.transform.position = new Vector3(300f, 500f, 0f);
		return fly;
	}

	// OutletsTipPanel / FirstPurchaseTipPanel: the item "Icon", "Info", the "Glow" effect (UiAnimation), the "Gift"
	// reward pop (GetRewardAnim) and "Sparkles".
	static GameObject TipPanel<T>(string name) where T : ItemsTipW
	{
		GameObject panel = new GameObject(name);
		panel.SetActive(false);
		T tip = panel.AddComponent<T>();
		tip.icons = new[] { UiImage("Icon", panel.transform) };
		tip.infoText = UiText("Info", panel.transform);
		tip.uiAnimation = UiObject("Glow", panel.transform).AddComponent<UiAnimation>();
		tip.uiAnimation.effect = UiObject("GlowEffect", tip.uiAnimation.transform);
		tip.uiAnimation.effect.SetActive(false);
		GetRewardAnim gift = UiObject("Gift", panel.transform).AddComponent<GetRewardAnim>();
		gift.target = UiObject("GiftTarget", panel.transform).transform;
		tip.anims = new[] { gift };
		tip.particl = new[] { UiObject("Sparkles", panel.transform) };
		panel.SetActive(true);
		return panel;
	}
}

// The inspector binding of a mode button: ModeSelect.OnModeSelect with this button as its argument. A component, not
// a lambda, so that the panel's clone calls its own ModeSelect (Instantiate rebinds listeners on components).
public class ModeClick : MonoBehaviour
{
	public ModeSelect select;
	public ModeSelectBaseButton mode;

	public void Click()
	{
		select.OnModeSelect(mode);
	}
}
