// Area D jobs: the coin shop and the free coins for an ad.
using GameDataEditor;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AreaDTests
{
	static GDEUserDataData Start(string scene)
	{
		EngineHost.Reset();
		SDKManager.PurchasesPay = false;
		SDKManager.RewardAdReady = false;
		Scenes.Register();
		EngineHost.LoadScene(scene);
		EngineHost.Run(0.2f);
		return Main.Sington().GetUserData();
	}

	[Fact]
	public void ShopSellsAPackOnlyWhenThePurchaseIsPaid()
	{
		GDEUserDataData user = Start("Shop");
		Assert.Equal("$3.99", EngineHost.Find("pack2").transform.Find("Price").GetComponent<Text>().text);
		Assert.True(EngineHost.Find("pack3").transform.Find("Hot").gameObject.activeSelf);
		Commands.Run("call pack2 BuyCashButton.ClickBuy");
		Assert.Equal(1000, user.money);

		SDKManager.PurchasesPay = true;
		Commands.Run("call pack2 BuyCashButton.ClickBuy");
		Assert.Equal(5000, user.money);
	}

	[Fact]
	public void AWatchedAdGivesCoinsAndTheThirdStartsTheWait()
	{
		GDEUserDataData user = Start("Shop");
		Assert.True(EngineHost.Find("NoAdPanel").activeSelf);
		Commands.Run("call WatchAd ShopWacthAd.OnWatchVideo");
		Assert.Equal(1000, user.money);

		for (int i = 1; i <= 3; i++)
		{
			SDKManager.RewardAdReady = true;
			EngineHost.Run(0.1f);
			Assert.True(EngineHost.Find("WatchAdPanel").activeSelf);
			Commands.Run("click WatchVideo");
			Assert.Equal(1000 + 1000 * i, user.money);
		}
		Assert.Equal(0, PlayerPrefs.GetInt("CanWatch", 1));
		SDKManager.RewardAdReady = true;
		EngineHost.Run(0.1f);
		Assert.True(EngineHost.Find("WaitPanel").activeSelf);
		Assert.Equal("10", EngineHost.Find("WaitMinutes").GetComponent<Text>().text);
	}
}
