/*
 * Every frame, decides for each mode whether its locked or unlocked objects are shown, then
 * removes from the hide list anything another mode shows, so an object shared between modes stays
 * visible when any mode wants it.
 */
using UnityEngine;
using System.Collections.Generic;

public class ModeUnlockStateItems : MonoBehaviour
{
	public List<ModeSelectBaseButton> modeList = new List<ModeSelectBaseButton> ();

	[ContextMenu ("GetModeList")]
	public void GetModeList ()
	{
		modeList.Clear ();
		modeList.AddRange (gameObject.GetComponentsInChildren<ModeSelectBaseButton> (true));
		modeList.Sort ((a, b) => 
		{
			return System.Math.Sign (a.transform.position.x - b.transform.position.x);
		});

	}

	public List<GameObject> showItems = new List<GameObject> ();
	public List<GameObject> hideItems = new List<GameObject> ();

	void Start ()
	{
		CheckShowItems ();
	}

	void Update ()
	{
		CheckShowItems ();
	}

	[ContextMenu ("CheckShowItems")]
	public void CheckShowItems ()
	{
		showItems.Clear ();
		hideItems.Clear ();

		for (int i = 0; i < modeList.Count; i++)
		{
			// The unlocked objects follow isUnlock and the locked objects follow its opposite; a
			// null item list throws in ToArray.
			AddItem (ref showItems, ref hideItems, modeList[i].isUnlock, modeList[i].hasUnLockStateItems);
			AddItem (ref showItems, ref hideItems, !modeList[i].isUnlock, modeList[i].lockStateItems);
		}

		// List.Remove drops one occurrence per call, so an object listed twice for hiding but once
		// for showing still ends up hidden.
		CullItems (ref hideItems, showItems);

		UnlockTypePanel.ToggleOjectActive (hideItems, false);
		UnlockTypePanel.ToggleOjectActive (showItems, true);

	}

	public static void AddItem (ref List<GameObject> showItems, ref List<GameObject> hideItems, bool show, List<GameObject> items)
	{
		AddItem (ref showItems, ref hideItems, show, items.ToArray ());
	}

	public static void AddItem (ref List<GameObject> showItems, ref List<GameObject> hideItems, bool show, params GameObject[] items)
	{
		if (show)
		{
			showItems.AddRange (items);
		}
		else
		{
			hideItems.AddRange (items);
		}
	}

	public static void CullItems (ref List<GameObject> allItems, List<GameObject> targetCullItems)
	{
		for (int i = 0; i < targetCullItems.Count; i++)
		{
			allItems.Remove (targetCullItems[i]);
		}
	}

}
