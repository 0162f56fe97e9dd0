// Jobs: launch and cover, sound and music settings, help, the wallet and stock rules.
using DarkTonic.MasterAudio;
using GameDataEditor;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static TestSetup;

public class CoverSettingsAndWalletTests
{
	[Fact]
	public void CoverLoadsTheDataChecksStockOnceAndPlaysItsMusic()
	{
		Start("Cover", 0.2f);
		Assert.NotNull(EngineHost.Find("Main"));
		Assert.True(Active("Title"));
		Assert.Equal("Cover", MasterAudio.OnlyPlaylistController.PlaylistName);
		// Stock the cover's check is expected to set: 0 for carUnlock1, 1 for carUnlock2 and -1
		// for carUpgrade; the last test shows a sale never reduces -1 and it still counts as
		// available.
		Assert.Equal(0, "carUnlock1".TryGetCustom<GDEUnLockItemData>().goodCount);
		Assert.Equal(1, "carUnlock2".TryGetCustom<GDEUnLockItemData>().goodCount);
		Assert.Equal(-1, "carUpgrade".TryGetCustom<GDEUnLockItemData>().goodCount);

		// A bought car keeps its sold-out stock when the cover is opened again.
		Main.SellUnlockItems("carUnlock2".TryGetCustom<GDEUnLockItemData>());
		// Reloading the cover and then calling the check again runs it at least once more, and the
		// bought car must stay at 0 rather than return to 1.
		EngineHost.LoadScene("Cover");
		Main.CheckUnlockItemGoodCount();
		Assert.Equal(0, "carUnlock2".TryGetCustom<GDEUnLockItemData>().goodCount);
	}

	[Fact]
	public void PlayOpensHelpUntilAControlIsChosenThenSceneSelect()
	{
		Start("Cover", 0.2f);
		Commands.Run("click Play");
		// The scene change falls between 1.9 s and 2.1 s after the click: after 1.9 s the loaded
		// level is still Cover, and 0.2 s later it is Help.
		EngineHost.Run(1.9f);
		Assert.Equal("Cover", Application.loadedLevelName);
		EngineHost.Run(0.2f);
		Assert.Equal("Help", Application.loadedLevelName);

		// Storing 0 under CtrlChoose.Key makes the same click lead to SceneSelect instead of Help;
		// the scene name is looked for in the text the click and tick commands return, and
		// ChangeScene.lastSceneName names the scene left.
		PlayerPrefs.SetInt(CtrlChoose.Key, 0);
		EngineHost.LoadScene("Cover");
		EngineHost.Step(0.02f);
		string output = Commands.Run("click Play") + Commands.Run("tick 2.1");
		Assert.Contains("SceneSelect", output);
		Assert.Equal("Cover", ChangeScene.lastSceneName);
	}

	[Fact]
	public void CoverTogglesAndMoneyAreSavedAndTheNextRunStartsWithThem()
	{
		// With a temporary file as PrefsFile, every PlayerPrefs Set writes it and the second Start
		// reads it back; the finally block sets PrefsFile to null and deletes the file, so later
		// tests write no file.
		string file = System.IO.Path.GetTempFileName();
		EngineHost.PrefsFile = file;
		try
		{
			Start("Cover", 0.2f);
			Main.EarnMoney(250, false, false);
			Commands.Run("click SettingButton");
			EngineHost.Run(0.6f);
			Assert.True(Active("Setting"));
			Commands.Run("click Sound");
			Assert.Equal(0f, PersistentAudioSettings.MixerVolume);
			Assert.Equal(1f, PersistentAudioSettings.MusicVolume);
			Assert.Equal(0f, MasterAudio.Instance.MasterVolumeLevel);
			Commands.Run("click Close");
			EngineHost.Run(0.6f);
			Assert.False(Active("Setting"));

			// The next run reads the saved prefs back.
			Start("Cover", 0.02f);
			// Money and both toggle states come back from the file, with master volume 0 and
			// playlist volume 1 again.
			Assert.Equal(1250, Main.Sington().GetUserData().money);
			Assert.False(EngineHost.Find("Sound").GetComponent<Toggle>().isOn);
			Assert.True(EngineHost.Find("Music").GetComponent<Toggle>().isOn);
			Assert.Equal(0f, MasterAudio.Instance.MasterVolumeLevel);
			Assert.Equal(1f, MasterAudio.Instance.PlaylistMasterVolume);
		}
		finally
		{
			EngineHost.PrefsFile = null;
			System.IO.File.Delete(file);
		}
	}

	[Fact]
	public void SettingPanelMutesTheRegisteredSourcesAndPausesTheMusic()
	{
		Start("Cover", 0.2f);
		wSingleton<WidgetManager>.Instance.Push(WidgetName.SettingPanel, true);
		EngineHost.Step(0.02f);
		AudioSource sound = EngineHost.Find("SoundSourcesSource").GetComponent<AudioSource>();
		AudioSource music = EngineHost.Find("MusicSourcesSource").GetComponent<AudioSource>();

		// Each MusicToggle click flips the music source's mute and pauses or resumes the playlist;
		// SoundToggle below mutes the sound source and zeroes the mixer.
		Commands.Run("click MusicToggle");
		Assert.True(music.mute);
		Assert.Equal(PlaylistController.PlaylistStates.Paused, MasterAudio.OnlyPlaylistController.PlaylistState);
		Commands.Run("click MusicToggle");
		Assert.False(music.mute);
		Assert.Equal(PlaylistController.PlaylistStates.Playing, MasterAudio.OnlyPlaylistController.PlaylistState);

		Commands.Run("click SoundToggle");
		Assert.True(sound.mute);
		Assert.Equal(0f, PersistentAudioSettings.MixerVolume);
		Commands.Run("click SoundToggle");
		Assert.False(sound.mute);

		// A paused game mutes the sources listed for time freeze.
		TimeManager.scale = 0;
		EngineHost.Step(0.02f);
		Assert.True(sound.mute);
		TimeManager.scale = 1;
		EngineHost.Step(0.02f);
		Assert.False(sound.mute);

		// ShowHoused leaves Housed inactive and HideHoused makes it active; DailyPoint is expected
		// active exactly when GarageUnlockCheck.CheckDailyShow() is true.
		Commands.Run("click ShowHoused");
		EngineHost.Run(0.6f);
		Assert.False(Active("Housed"));
		Commands.Run("click HideHoused");
		EngineHost.Run(0.6f);
		Assert.True(Active("Housed"));
		Assert.Equal(GarageUnlockCheck.CheckDailyShow(), Active("DailyPoint"));
	}

	[Fact]
	public void HelpShowsItsPanelAndBackGoesToTheGarage()
	{
		Start("Help", 0.6f);
		Assert.True(Active("Help"));
		string output = Commands.Run("click Back") + Commands.Run("tick 0.1");
		Assert.Contains("Garage", output);
		Assert.Equal("Help", ChangeScene.lastSceneName);
	}

	[Fact]
	public void CoinsAndGoldAreEarnedAndPaid()
	{
		GDEUserDataData user = Start("Cover", 0.2f);
		int money = user.money;
		int gold = user.gold;
		// Worked numbers: coins +100 then -30, net +70; gold +5, then a payment of the starting
		// gold plus 5 takes all of it, leaving 0.
		Main.EarnMoney(100, true, false);
		Main.EarnMoney(5, false, true);
		Assert.True(Main.PayMoeny(30, true, false));
		Assert.True(Main.PayMoeny(gold + 5, true, true));
		Assert.Equal(money + 70, user.money);
		Assert.Equal(0, user.gold);
		// Three sounds are expected for the four calls, in call order, with GoldBuy last.
		Assert.Equal(new[] { "Buy", "Buy", "GoldBuy" }, MasterAudio.PlayedSounds);
	}

	[Fact]
	public void ADebitBeyondTheBalanceIsRefusedAndChangesNothing()
	{
		GDEUserDataData user = Start("Cover", 0.2f);
		int money = user.money;
		int gold = user.gold;
		GDEUnLockItemData car5 = "carUnlock5".TryGetCustom<GDEUnLockItemData>();
		Assert.False(Main.CheckEnoughtMoney(car5, true));
		// The item check fails, so paying for carUnlock5 fails too, as does a coin payment one
		// above the balance; none of them changes a balance or plays a sound.
		Assert.False(Main.PayMoeny(car5, true, true));
		Assert.False(Main.PayMoeny(money + 1, true, false));
		Assert.Equal(money, user.money);
		Assert.Equal(gold, user.gold);
		Assert.Empty(MasterAudio.PlayedSounds);
	}

	[Fact]
	public void SellingAlsoSellsTheFirstPurchaseLinkAndLeavesUnlimitedStock()
	{
		Start("Cover", 0.2f);
		Main.SellUnlockItems("carUnlock4".TryGetCustom<GDEUnLockItemData>());
		Assert.Equal(0, "carUnlock4".TryGetCustom<GDEUnLockItemData>().goodCount);
		Assert.Equal(0, "carUnlock4_FirstPurchase".TryGetCustom<GDEUnLockItemData>().goodCount);
		Assert.False(Main.CheckUnlockItemsAvailable("carUnlock4".TryGetCustom<GDEUnLockItemData>()));

		// Sold out: nothing more is taken.
		Main.SellUnlockItems("carUnlock4".TryGetCustom<GDEUnLockItemData>());
		// A second sale leaves 0 rather than -1, which matters because -1 marks the unlimited
		// stock the upgrade below keeps.
		Assert.Equal(0, "carUnlock4".TryGetCustom<GDEUnLockItemData>().goodCount);

		GDEUnLockItemData upgrade = "carUpgrade".TryGetCustom<GDEUnLockItemData>();
		Main.SellUnlockItems(upgrade);
		Assert.Equal(-1, upgrade.goodCount);
		Assert.True(Main.CheckUnlockItemsAvailable(upgrade));
	}
}
