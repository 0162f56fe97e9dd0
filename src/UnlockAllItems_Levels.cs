using GameDataEditor;

/// <summary>
/// "Unlock all levels" for the level panel; it shows the levels again once they are unlocked.
/// </summary>
public class UnlockAllItems_Levels : UnlockAllItems<GDELevelDataData>
{
	public LevelSelect levelSelect;

	protected override void Fresh()
	{
		levelSelect.InitLevels();
	}
}
