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

	public static int index;

	private void Awake()
	{
		// loadIndex is static, so it is reset here on each scene load rather than carrying over
		// from the previous one.
		loadIndex = 0;
		FreashScene();
		GDESceneDataData gDESceneDataData = default(GDESceneDataData);
		Main.Sington().GetGameDate().TryGetCustom<string, object, GDESceneDataData>(Main.Sington().GetUserData().nowScene, out gDESceneDataData);
		index = gDESceneDataData.itemSkin;
	}

	public void FreashScene()
	{
		GDESceneDataData gDESceneDataData = default(GDESceneDataData);
		Main.Sington().GetGameDate().TryGetCustom<string, object, GDESceneDataData>(Main.Sington().GetUserData().nowScene, out gDESceneDataData);
		// These change shared material assets, so every object using them changes too, and in the
		// editor the change stays in the asset.
		road.SetTexture("_MainTex", (Texture)Resources.Load(gDESceneDataData.roadTexture));
		cliff.SetTexture("_MainTex", (Texture)Resources.Load(gDESceneDataData.cliffTexture));
		two.SetTexture("_MainTex", (Texture)Resources.Load(gDESceneDataData.twoTexture));
		ground.SetTexture("_MainTex", (Texture)Resources.Load(gDESceneDataData.groundTexture));
		bottom.SetTexture("_MainTex", (Texture)Resources.Load(gDESceneDataData.bottomTexture));
		// Needs an object named exactly "Directional light" in the scene, or this throws.
		GameObject.Find("Directional light").GetComponent<Light>().intensity = gDESceneDataData.light;
	}
}
