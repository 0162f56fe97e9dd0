using UnityEngine;

/// <summary>
/// A snow area to clear: its children tagged "Garbage" are the snow. While the loader's clearer is
/// open with this as its current mission, each part it passes over (within half the cleared road's
/// width of the road centre) is cleared and hidden; with every part gone, clearOver is set.
/// </summary>
public class ClearMission : MonoBehaviour
{
	public bool clearOver;

	void Update()
	{
		SnowClearer clearer = CarParkGameRule.single.loaderSnowClearer;
		if (clearOver || !clearer.inOpen || clearer.currentMission != this)
		{
			return;
		}
		bool anyLeft = false;
		for (int i = 0; i < transform.childCount; i++)
		{
			GameObject part = transform.GetChild(i).gameObject;
			if (part.activeSelf && part.tag == "Garbage")
			{
				Vector3 gap = part.transform.position - clearer.roadCenter.position;
				gap.y = 0;
				if (gap.magnitude <= clearer.snowRoadWidth / 2)
				{
					part.SetActive(false);
				}
				else
				{
					anyLeft = true;
				}
			}
		}
		clearOver = !anyLeft;
	}
}
