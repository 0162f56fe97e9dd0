using UnityEngine;

/// <summary>
/// Loads the node's prefab from Resources and places it under the node, e.g. a track's scenery
/// once the track is built.
/// </summary>
public class EasyPrefabNode : MonoBehaviour
{
	public string assetPath;

	public void LoadAsset()
	{
		GameObject asset = Instantiate(Resources.Load<GameObject>(assetPath), transform.position, transform.rotation);
		asset.transform.parent = transform;
	}
}
