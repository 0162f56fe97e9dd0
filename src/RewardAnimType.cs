using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A reward that flies to its counter (target) over animTime; one for each counter.
/// </summary>
public class RewardAnimType : MonoBehaviour
{
	public FinalPosition target;
	public Image icon;
	public Text info;
	public float animTime = 1f;

	public static void Init(List<RewardAnimType> types)
	{
		for (int i = 0; i < types.Count; i++)
		{
			types[i].gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// onDone runs when the reward arrives, at once when no animation flies to that counter.
	/// </summary>
	public static void PlayRewardAnim(List<RewardAnimType> types, FinalPosition.PositionType positionType, Sprite sprite, string text, Action onDone)
	{
		RewardAnimType anim = types.Find(t => t.target.positionType == positionType);
		if (anim == null)
		{
			onDone();
			return;
		}
		anim.Play(sprite, text, onDone);
	}

	void Play(Sprite sprite, string text, Action onDone)
	{
		Vector3 start = transform.position;
		icon.sprite = sprite;
		info.text = text;
		gameObject.SetActive(true);
		transform.DOMove(target.transform.position, animTime).OnComplete(delegate
		{
			gameObject.SetActive(false);
			transform.position = start;
			onDone();
		});
	}
}
