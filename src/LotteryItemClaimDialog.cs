using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a reward's icon and text until the player claims it, then calls back; it grants nothing
/// itself.
/// </summary>
public class LotteryItemClaimDialog : MonoBehaviour
{
	public Image icon;
	public Text info;
	Action onClaim;

	public void ShowClaimDialog(Sprite sprite, string text, Action onClaim)
	{
		icon.sprite = sprite;
		info.text = text;
		this.onClaim = onClaim;
		gameObject.SetActive(true);
	}

	/// <summary>
	/// Without a dialog the reward is claimed at once.
	/// </summary>
	public static void ShowClaimDialog(LotteryItemClaimDialog dialog, Sprite sprite, string text, Action onClaim)
	{
		if (dialog == null)
		{
			onClaim();
			return;
		}
		dialog.ShowClaimDialog(sprite, text, onClaim);
	}

	public void OnClaimClick()
	{
		Action claimed = onClaim;
		onClaim = null;
		gameObject.SetActive(false);
		if (claimed != null)
		{
			claimed();
		}
	}
}
