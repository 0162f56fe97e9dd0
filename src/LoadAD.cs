/*
 * Half a second after Start, checks the previous scene name against the configured names and
 * against the LevelSelect-to-ingame transition.
 */
using UnityEngine;

public class LoadAD : MonoBehaviour {
	public string[] loadAdSceneNames;

	// Use this for initialization
	void Start () {
		Invoke("LoadAd",0.5f);
	}
	
	void LoadAd(){
		for(int i=0;i<loadAdSceneNames.Length;i++){
			if(ChangeScene.lastSceneName == loadAdSceneNames[i])
			{
			}
		}
		if(ChangeScene.lastSceneName == "LevelSelect" && Loading.loadName == "ingame")
		{
		}
	}
}
