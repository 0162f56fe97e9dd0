using UnityEngine;

public class Snow : MonoBehaviour {
	
	public GameObject Blizzard;
	public GameObject FastSnow;
	public GameObject FluffySnow;
	
	// Use this for initialization
	void Start () {
		Blizzard.SetActiveRecursively(false);
		FastSnow.SetActiveRecursively(false);
		FluffySnow.SetActiveRecursively(false);
	}
	
	void OnGUI () {
		// Only one effect is active at a time. Each button turns the other two off, and Close
		// turns all of them off.
		if(GUILayout.Button("Blizzard")) {
			Blizzard.SetActiveRecursively(true);
			FastSnow.SetActiveRecursively(false);
			FluffySnow.SetActiveRecursively(false);
		}
		
		if(GUILayout.Button("FastSnow")) {
			FastSnow.SetActiveRecursively(true);
			Blizzard.SetActiveRecursively(false);
			FluffySnow.SetActiveRecursively(false);
		}
		
		if(GUILayout.Button("FluffySnow")) {
			FluffySnow.SetActiveRecursively(true);
			Blizzard.SetActiveRecursively(false);
			FastSnow.SetActiveRecursively(false);
		}
		
		if(GUILayout.Button("Close")) {
			Blizzard.SetActiveRecursively(false);
			FastSnow.SetActiveRecursively(false);
			FluffySnow.SetActiveRecursively(false);
		}
	}
}
