using DG.Tweening;
using UnityEngine;

/// <summary>
/// Shakes the lock or unlock button.
/// </summary>
public class UnlockAnimate : MonoBehaviour
{
	public float angle = 15f;
	public float duration = 0.05f;

	public void shake()
	{
		transform.localEulerAngles = Vector3.zero;
		transform.DOLocalRotate(new Vector3(0f, 0f, angle), duration).SetLoops(4, LoopType.Yoyo);
	}
}
