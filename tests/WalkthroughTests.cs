// The game as one whole: a new player's way through the scenes by their own buttons, as the README's walk does.
using UnityEngine;
using Xunit;
using static TestSetup;

public class WalkthroughTests
{
	static string Run(params string[] lines)
	{
		string output = "";
		foreach (string line in lines)
		{
			output += Commands.Run(line);
		}
		return output;
	}

	[Fact]
	public void ANewPlayerGoesThroughHelpAndTheGarageIntoALevelAndThenThroughTheMaps()
	{
		Start("Cover", 0.2f);
		Assert.Contains("scene Help", Run("click Play", "tick 2.1"));
		Assert.Contains("scene Garage", Run("click Back", "tick 0.1"));
		Run("click Play", "tick 0.1", "click ModesSelectPanel(Clone)/Level", "click Level/Selected/Play", "tick 0.1");
		Assert.Contains("scene ingame", Run("click level1", "tick 0.5"));
		Assert.NotNull(EngineHost.Find("Level1(Clone)"));

		// Once a level has been played, Play on the cover opens the maps, whose level icons start a level.
		EngineHost.LoadScene("Cover");
		Assert.Contains("scene SceneSelect", Run("tick 0.2", "click Play", "tick 2.1"));
		Assert.Contains("scene ingame", Run("click SceneButton1", "tick 0.1", "click level1", "tick 0.5"));
	}
}
