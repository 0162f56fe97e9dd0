/*
 * On Awake, dresses the level from the current scene's record. Textures loaded from Resources by
 * the record's paths go into the _MainTex of five materials, and the object named Directional
 * light gets the record's light intensity. The scene's itemSkin is kept in a static field, and
 * loadIndex is reset to 0 each time.
 */
using GameDataEditor;
using UnityEngine;

public class SceneChanger : MonoBehaviour
{
	public Material road;

	public Material cliff;

	public Material two;

	public Material ground;

	public Material bottom;

	public static int loadIndex;

	public static int itemSkinIndex;

	private void Awake()
	{
		loadIndex = 0;
		FreashScene();
		GDESceneDataData sceneData = default(GDESceneDataData);
		Main.Sington().GetGameDate().TryGetCustom<string, object, GDESceneDataData>(Main.Sington().GetUserData().nowScene, out sceneData);
		itemSkinIndex = sceneData.itemSkin;
	}

	public void FreashScene()
	{
		GDESceneDataData sceneData = default(GDESceneDataData);
		Main.Sington().GetGameDate().TryGetCustom<string, object, GDESceneDataData>(Main.Sington().GetUserData().nowScene, out sceneData);
		road.SetTexture("_MainTex", (Texture)Resources.Load(sceneData.roadTexture));
		cliff.SetTexture("_MainTex", (Texture)Resources.Load(sceneData.cliffTexture));
		two.SetTexture("_MainTex", (Texture)Resources.Load(sceneData.twoTexture));
		ground.SetTexture("_MainTex", (Texture)Resources.Load(sceneData.groundTexture));
		bottom.SetTexture("_MainTex", (Texture)Resources.Load(sceneData.bottomTexture));
		GameObject.Find("Directional light").GetComponent<Light>().intensity = sceneData.light;
	}
}
