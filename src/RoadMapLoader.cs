using UnityEngine;

/// <summary>
/// Holds a set of road piece prefabs plus the start and end pieces.
/// </summary>
public class RoadMapLoader : MonoBehaviour
{
	public GameObject[] maps;

	public GameObject startMap;

	public GameObject endMap;
}
