// Jobs: the coin shop and the free coins for an ad, and the level rewards claimed in the garage's level panel.
using GameDataEditor;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestSetup;

/// <summary>
/// Each test starts a scene through TestSetup.Start and reads money and gold from the user data it
/// returns, which begins with 1000 coins.
/// </summary>
public class ShopTests
{
	[Fact]
	public void ShopSellsAPackOnlyWhenThePurchaseIsPaid()
	{
		GDEUserDataData user = Start("Shop", 0.2f);
		Assert.Equal("$3.99", EngineHost.Find("pack2").transform.Find("Price").GetComponent<Text>().text);
		Assert.True(EngineHost.Find("pack3").transform.Find("Hot").gameObject.activeSelf);
		// Without PurchasesPay the click leaves money at 1000; with it, pack2 adds 4000, making
		// 5000.
		Commands.Run("call pack2 BuyCashButton.ClickBuy");
		Assert.Equal(1000, user.money);

		SDKManager.PurchasesPay = true;
		Commands.Run("call pack2 BuyCashButton.ClickBuy");
		Assert.Equal(5000, user.money);
	}

	[Fact]
	public void AWatchedAdGivesCoinsAndTheThirdStartsTheWait()
	{
		GDEUserDataData user = Start("Shop", 0.2f);
		// With no ad ready, NoAdPanel shows and OnWatchVideo credits nothing.
		Assert.True(EngineHost.Find("NoAdPanel").activeSelf);
		Commands.Run("call WatchAd ShopWacthAd.OnWatchVideo");
		Assert.Equal(1000, user.money);

		// Each round readies an ad, waits for WatchAdPanel and watches it, adding 1000 each time:
		// 2000, 3000, 4000.
		for (int i = 1; i <= 3; i++)
		{
			SDKManager.RewardAdReady = true;
			EngineHost.Run(0.1f);
			Assert.True(EngineHost.Find("WatchAdPanel").activeSelf);
			Commands.Run("click WatchVideo");
			Assert.Equal(1000 + 1000 * i, user.money);
		}
		// After the third ad, CanWatch is stored as 0, and the next ready ad shows the wait panel
		// with 10 minutes.
		Assert.Equal(0, PlayerPrefs.GetInt("CanWatch", 1));
		SDKManager.RewardAdReady = true;
		EngineHost.Run(0.1f);
		Assert.True(EngineHost.Find("WaitPanel").activeSelf);
		Assert.Equal("10", EngineHost.Find("WaitMinutes").GetComponent<Text>().text);
	}

	[Fact]
	public void RemoveAdsLeadsToTheShopOnlyWhileAdsShowAndInTheLevelTheShopTakesItsPlace()
	{
		Start("Garage", 0.2f);
		Assert.Equal(0.5f, EngineHost.Find("RemoveAd").GetComponent<Image>().color.r);
		// The first click stays in the Garage; once an interstitial is marked open, the same click
		// leads to the Shop.
		Commands.Run("click RemoveAd");
		EngineHost.Run(2.5f);
		Assert.Equal("Garage", Application.loadedLevelName);
		SDKManager.Instance().isAdmobInterstitialOpen = true;
		Commands.Run("click RemoveAd");
		EngineHost.Run(2.5f);
		SDKManager.Instance().isAdmobInterstitialOpen = false;
		Assert.Equal("Shop", Application.loadedLevelName);

		Start("ingame", 0.2f);
		// In a level, Cash puts the shop panel on top, with Shopmove shown and CoinAdder hidden.
		Commands.Run("click Cash");
		EngineHost.Run(1f);
		Assert.True(wSingleton<WidgetManager>.Instance.CheckTopWidget(WidgetName.ShopPanle));
		Assert.True(EngineHost.Find("Shopmove").activeSelf);
		Assert.False(EngineHost.Find("CoinAdder").activeSelf);
	}

	[Fact]
	public void TheGaragesLevelPanelCreditsAFinishedLevelsCoinsAndGoldOnceAfterEachClaim()
	{
		GDEUserDataData user = Start("Cover", 0.2f);
		"level10".TryGetCustom<GDELevelDataData>().isCompleted = true;
		EngineHost.LoadScene("Garage");
		EngineHost.Run(0.2f);
		Commands.Run("click Play");
		EngineHost.Run(1f);
		Commands.Run("click Level");
		Commands.Run("click Level/Selected/Play");
		EngineHost.Run(1f);
		GameObject dialog = EngineHost.Find("ClaimDialog");
		// The coins come first: Claim moves money from 1000 to 1400 and the dialog then offers 20
		// gold.
		Assert.Equal("400 coins", dialog.transform.Find("Text").GetComponent<Text>().text);
		Assert.Equal(1000, user.money);
		Commands.Run("click Claim");
		EngineHost.Run(1.5f);
		Assert.Equal(1400, user.money);
		Assert.Equal("20 gold", dialog.transform.Find("Text").GetComponent<Text>().text);
		int gold = user.gold;
		// The second Claim adds the gold, closes the dialog and empties the level's reward items.
		Commands.Run("click Claim");
		EngineHost.Run(1.5f);
		Assert.Equal(gold + 20, user.gold);
		Assert.False(dialog.activeSelf);
		Assert.Empty("level10".TryGetCustom<GDELevelDataData>().levelRewardItems);

		// Reopening the level panel shows no dialog and money stays at 1400, so the reward is paid
		// only once.
		EngineHost.LoadScene("Garage");
		EngineHost.Run(0.2f);
		wSingleton<WidgetManager>.Instance.Push(WidgetName.LevelSelectPanel, true);
		EngineHost.Run(1f);
		Assert.False(EngineHost.Find("ClaimDialog").activeSelf);
		Assert.Equal(1400, user.money);
	}
}
