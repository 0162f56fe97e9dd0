using UnityEngine;

/// <summary>
/// Holds the walk path that passengers follow into the bus at this stop.
/// </summary>
public class BusRoadInfo : MonoBehaviour {

    public Transform[] list;

	// Use this for initialization
	void Start () {
	
	}	
}
