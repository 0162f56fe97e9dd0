using DG.Tweening;
using UnityEngine;

/// <summary>
/// The dump truck's unload animation: the bed tips up, the load slides out over the game rule's
/// dumpTruckPitAreaClearDuration, the bed comes down, and "DumpTruckUnloadMissionOver" is posted.
/// </summary>
public class TruckAni : MonoBehaviour
{
	public Transform bed;
	public Vector3 openAngle = new Vector3(-45, 0, 0);
	public float tipTime = 1f;
	private PitArea pit;
	private bool dumping;

	public void Open()
	{
		pit = GetComponentInChildren<DumpTruckArea>().pitArea;
		bed.DOLocalRotate(openAngle, tipTime).OnComplete(() => dumping = true);
	}

	void Update()
	{
		if (!dumping)
		{
			return;
		}
		pit.MoveStep(-1 / CarParkGameRule.single.dumpTruckPitAreaClearDuration);
		if (pit.value == 0)
		{
			dumping = false;
			bed.DOLocalRotate(Vector3.zero, tipTime).OnComplete(() =>
			{
				NotificationCenter.DefaultCenter.PostNotification(this, "DumpTruckUnloadMissionOver");
			});
		}
	}
}
