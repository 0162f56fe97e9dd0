using UnityEngine;

/// <summary>
/// The road piece groups of the scenes, each group named by its scene key (e.g. "scene1").
/// </summary>
public class RoadLoader : MonoBehaviour
{
	public RoadGroup[] groups;

	public RoadGroup GetMap(string sceneKey)
	{
		for (int i = 0; i < groups.Length; i++)
		{
			if (groups[i].name == sceneKey)
			{
				return groups[i];
			}
		}
		return null;
	}
}
