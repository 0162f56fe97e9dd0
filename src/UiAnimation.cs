using DG.Tweening;
using UnityEngine;

/// <summary>
/// A UI effect: StartPlay switches it on; PlayOnce shows it for duration seconds.
/// </summary>
public class UiAnimation : MonoBehaviour
{
	public GameObject effect;
	public float duration = 1f;

	public void StartPlay()
	{
		effect.SetActive(true);
	}

	public void PlayOnce()
	{
		effect.SetActive(true);
		DOVirtual.DelayedCall(duration, delegate
		{
			effect.SetActive(false);
		});
	}
}
