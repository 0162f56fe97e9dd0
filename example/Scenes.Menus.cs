// The coin shop ("Shop" scene, ShopPanle and GoldShopPanel widgets) and the free coins for an ad. The map,
// mode and level pickers and the top bar are in Scenes.Menus.Select.cs.
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	static partial void RegisterMenus()
	{
		EngineHost.RegisterScene("Shop", ShopScene);
		Widget(WidgetName.ShopPanle, () => ShopPanel("ShopPanle"));
		Widget(WidgetName.GoldShopPanel, () => ShopPanel("GoldShopPanel"));
		RegisterMenusSelect();
	}

	static partial void RegisterMenusSelect();

	// "Shop": the packs (one "packN" a shop record, cloned from the hidden "Pack"), "WatchAd" (ShopWacthAd: tweens
	// "WatchAd" with the "WatchVideo" button, "NoAdToWatch", "Wait" with "WaitMinutes") and "BackButton" (to the
	// "Garage", whose "RemoveAd" leads here).
	static void ShopScene()
	{
		Main.Sington();
		GameObject canvas = new GameObject("Canvas");
		ShopPacks(canvas.transform);
		ShopWacthAd watch = UiObject("WatchAd", canvas.transform).AddComponent<ShopWacthAd>();
		UiButton("WatchVideo", UiTween("WatchAdPanel", canvas.transform, "WatchAd", false), watch.OnWatchVideo);
		UiTween("NoAdPanel", canvas.transform, "NoAdToWatch", false);
		watch.text = UiText("WaitMinutes", UiTween("WaitPanel", canvas.transform, "Wait", false));
		BackButton(canvas.transform, "Garage");
	}

	// The coin shop widget (ShopW) with the packs: it hides the top bar's "CoinAdder" while it shows, and in "ingame"
	// shows "Shopmove" (its in-game place).
	static GameObject ShopPanel(string name)
	{
		GameObject panel = new GameObject(name);
		panel.AddComponent<ShopW>();
		UiTween("Shopmove", panel.transform, "Shopmove", false);
		ShopPacks(panel.transform);
		return panel;
	}

	static void ShopPacks(Transform parent)
	{
		GameObject packs = UiObject("Packs", parent);
		Shop shop = packs.AddComponent<Shop>();
		BuyCashButton pack = UiObject("Pack", packs.transform).AddComponent<BuyCashButton>();
		pack.gameObject.AddComponent<Button>().onClick.AddListener(pack.ClickBuy);
		pack.icon = UiImage("Icon", pack.transform);
		pack.coinText = UiText("Coins", pack.transform);
		pack.priceText = UiText("Price", pack.transform);
		pack.hotFlag = UiObject("Hot", pack.transform);
		shop.cashPackPrefab = pack;
	}
}
