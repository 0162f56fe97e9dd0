// Jobs: the road-track generator (recorded, random and career tracks, tile turns, batching) and the weather,
// lighting and scenery that follow the scene's data.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test restarts the world through StartWorld, so the scene named in the user data decides the
/// track, light, weather and scenery under test.
/// </summary>
public class RoadAndWeatherTests
{
	static RoadMapCreator StartWorld(string scene)
	{
		EngineHost.Reset();
		Scenes.Register();
		// The scene name is set before World loads; tick 0.4 gives the track and scenery time to
		// be built.
		Main.Sington().GetUserData().nowScene = scene;
		Commands.Run("load World");
		Commands.Run("tick 0.4");
		return EngineHost.Find("Level2").GetComponent<RoadMapCreator>();
	}

	[Fact]
	public void TheLevelRebuildsItsRecordedTrackThenLoadsItsScenery()
	{
		StartWorld("scene1");
		Transform level = EngineHost.Find("Level1").transform;
		string[] names = Enumerable.Range(0, level.childCount).Select(i => level.GetChild(i).name).ToArray();
		// scene1's recorded track gives three road pieces, then the start, end and scenery clones,
		// in that order.
		Assert.Equal(new[] { "Straight(Clone)", "Curve(Clone)", "Straight(Clone)", "Start(Clone)", "End(Clone)", "Scenery(Clone)" }, names);
		// Pieces sit 130 units apart: the third at (130,0,260) is one cell across and two up,
		// turned 90 degrees.
		Assert.Equal(new Vector3(130f, 0f, 260f), level.GetChild(2).position);
		Assert.Equal(90f, level.GetChild(2).eulerAngles.y, 3);
		Assert.True(level.GetChild(1).GetComponentInChildren<Renderer>().isPartOfStaticBatch);
	}

	[Fact]
	public void ARandomTrackKeepsTheQuotasStepsCellByCellAndSetsItsBestTime()
	{
		RoadMapCreator creator = StartWorld("scene1");
		Commands.Run("call Level2 RoadMapCreator.CrearWorld");
		// Drops the first and last entries of loadmap, keeping only the pieces between them.
		Map[] body = creator.loadmap.Skip(1).Take(creator.loadmap.Count - 2).ToArray();
		// BestTime is 13 per piece name; with three names it would be 39.
		Assert.Equal(creator.mapsName.Count * 13, creator.BestTime);
		Assert.InRange(body.Count(m => m.easy), 0, 3);
		Assert.InRange(body.Count(m => m.medium), 0, 2);
		Assert.InRange(body.Count(m => m.hard), 0, 1);
		// From the origin, each cell is one step from the one before and its piece sits at the
		// cell times 130; the last exit vector added to the last cell gives the end's cell.
		Vector2 cell = Vector2.zero;
		for (int i = 0; i < body.Length; i++)
		{
			Assert.Equal(1f, Vector2.Distance(cell, creator.mapIndex[i]), 3);
			cell = creator.mapIndex[i];
			Assert.Equal(new Vector3(cell.x * 130f, 0f, cell.y * 130f), body[i].transform.position);
		}
		Assert.Equal(cell + body[body.Length - 1].outMapVec, new Vector2(creator.endMapPosition.x / 130f, creator.endMapPosition.z / 130f));
	}

	[Fact]
	public void ACareerTrackUsesEveryPieceOnceAndLeavesTheGroupWhole()
	{
		RoadMapCreator creator = StartWorld("scene1");
		Commands.Run("call Level2 RoadMapCreator.CrearWorld");
		// The career map starts with Straight and uses each of the three names once, and both
		// scenes still list three roads afterwards.
		Commands.Run("call Level2 RoadMapCreator.CreateCareerMap scene2");
		Assert.Equal("Straight", creator.mapsName[0]);
		Assert.Equal(new[] { "Curve", "Hill", "Straight" }, creator.mapsName.OrderBy(n => n).ToArray());
		Assert.Equal(3, creator.loader.GetMap("scene1").roads.Count);
		Assert.Equal(3, creator.loader.GetMap("scene2").roads.Count);
	}

	[Fact]
	public void ATileTurnsByItsEntryFromTheSharedTurnData()
	{
		StartWorld("scene1");
		Map curve = Object.Instantiate(Resources.Load<GameObject>("Road/Curve")).GetComponent<Map>();
		// Entering along (1,0) the curve exits along (0,1) at yaw 180; entering along (0,1) it
		// exits to one side or the other; entering along (0,-1) leaves the exit unchanged.
		curve.ChooseRotateRandom(new Vector2(1f, 0f));
		Assert.Equal(new Vector2(0f, 1f), curve.outMapVec);
		Assert.Equal(180f, curve.transform.eulerAngles.y, 3);
		curve.ChooseRotateRandom(new Vector2(0f, 1f));
		Assert.Contains(curve.outMapVec, new[] { new Vector2(1f, 0f), new Vector2(-1f, 0f) });
		Vector2 exit = curve.outMapVec;
		curve.ChooseRotateRandom(new Vector2(0f, -1f));
		Assert.Equal(exit, curve.outMapVec);
	}

	[Fact]
	public void TheSceneDataSetsTexturesLightWeatherAndRain()
	{
		StartWorld("scene3");
		SceneChanger changer = EngineHost.Find("SceneChanger").GetComponent<SceneChanger>();
		// scene3's data sets the road and ground textures, a light intensity of 0.6 and the rain.
		Assert.Equal("road3", changer.road.GetTexture("_MainTex").name);
		Assert.Equal("bottom3", changer.bottom.GetTexture("_MainTex").name);
		Assert.Equal(0.6f, EngineHost.Find("Directional light").GetComponent<Light>().intensity);
		Assert.True(EngineHost.Find("Rain").activeSelf);
		Commands.Run("tick 0.1");
		// After one tick the rain sits at (0,50,-50).
		Assert.Equal(new Vector3(0f, 50f, -50f), EngineHost.Find("Rain").transform.position);
		Commands.Run("call Weather WhetherChange.StopRain");
		Assert.False(EngineHost.Find("Rain").activeSelf);
		// StopRain hides the rain; SetSmallSnow sets the skybox exposure to 1.15.
		Commands.Run("call Weather WhetherChange.SetSmallSnow");
		Assert.Equal(1.15f, RenderSettings.skybox.GetFloat("_Exposure"));

		// scene2 gives a light intensity of 0.8, a grey tint and no rain.
		StartWorld("scene2");
		Assert.Equal(0.8f, EngineHost.Find("Directional light").GetComponent<Light>().intensity);
		Assert.Equal(new Color(0.6f, 0.6f, 0.65f, 1f), RenderSettings.skybox.GetColor("_Tint"));
		Assert.False(EngineHost.Find("Rain").activeSelf);
	}

	[Fact]
	public void APlaceholderTakesTheScenesSkin()
	{
		StartWorld("scene1");
		Transform scenery = EngineHost.Find("Scenery(Clone)").transform;
		// ChangeSkin 0 removes Tree1 and adds a snowy tree as the scenery's last child.
		Commands.Run("call Tree1 ItemSkin.ChangeSkin 0");
		Commands.Run("tick 0.02");
		Assert.Null(EngineHost.Find("Tree1"));
		Assert.Contains(scenery.GetChild(scenery.childCount - 1).name, new[] { "SnowPine(Clone)", "SnowFir(Clone)" });
	}
}
