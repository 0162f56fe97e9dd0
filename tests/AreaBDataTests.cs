// Area B data rules: records are read from the data file, progress is saved per field and outlives a reload.
using GameDataEditor;
using UnityEngine;
using Xunit;

public class AreaBDataTests
{
	[Fact]
	public void ProgressSavedOnRecordsIsThereWhenTheDataIsLoadedAgain()
	{
		EngineHost.Reset();
		GDELevelDataData level = Main.Sington().GetNowLevelData(10);
		level.isCompleted = true;
		level.nowStars = 3;
		level.levelRewardItems.RemoveAt(0);
		level.Set_levelRewardItems();
		GDELevelDataData single = Main.Sington().GetNowLevelData(5);
		single.levelRewardItems.RemoveAt(0);
		single.Set_levelRewardItems();
		GDECarData car = "car2".TryGetCustom<GDECarData>();
		car.nowpaint = car.paint_list[3];
		Main.Sington().GetUserData().nowScene = "scene2";

		level = Main.Sington().GetNowLevelData(10);
		Assert.True(level.isCompleted);
		Assert.Equal(3, level.nowStars);
		Assert.Equal(new[] { "LevelRewardCoin8" }, level.levelRewardItems.ConvertAll(x => x.Key));
		// An emptied list stays empty rather than falling back to the data file's rewards.
		Assert.Empty(Main.Sington().GetNowLevelData(5).levelRewardItems);
		Assert.Equal("car2_Paint4", "car2".TryGetCustom<GDECarData>().nowpaint.Key);
		Assert.Equal("scene2", "UserData".TryGetCustom<GDEUserDataData>().nowScene);
		Assert.False(Main.Sington().GetNowLevelData(11).isCompleted);
	}
}
