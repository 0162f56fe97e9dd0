using UnityEngine;

/// <summary>
/// The loader's current load: what its shovel holds, full at MaxCapacity.
/// </summary>
public class NowGoods : MonoBehaviour
{
	public float MaxCapacity = 1;

	public float nowCapacity
	{
		get { return GetComponentInChildren<LoaderArea>().pitArea.value; }
	}
}
