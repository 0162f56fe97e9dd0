/*
 * Shows the UI objects that belong to the current mode and hides those of the other modes, running
 * each current mode's init actions. It runs once in Awake or Start and again whenever a
 * "SetModeUI" notification is posted.
 */
using UnityEngine;
using System.Collections.Generic;
using GameDataEditor;

public class ModeSelectUISetter : MonoBehaviour
{
	public bool setInAwake;

	[System.Serializable]
	public class ModeItems
	{
		public ModeSelectBaseButton modeType;
		public UnityEngine.Events.UnityEvent initAction = new UnityEngine.Events.UnityEvent();
		public List<GameObject> items = new List<GameObject> ();

		public void InvokeInit()
		{
			initAction.Invoke();
		}

		public bool IsCurrentMode
		{
			get
			{
				return modeType != null ? modeType.IsCurrentMode : false;
			}
		}
	}
	[ReadOnly]
	[SerializeField]
	List<bool> flags = new List<bool>();
	public  List<ModeItems> modeItems = new List<ModeItems> ();

	void Awake()
	{
		if(setInAwake)
		{
			SetModeUI();
		}
	}

	void Start()
	{
		NotificationCenter.DefaultCenter.AddObserver(this, "SetModeUI");

		if(!setInAwake)
		{
			SetModeUI();
		}
	}

	public void SetModeUI()
	{
		flags.Clear ();

		for (int i = 0; i < modeItems.Count; i++)
		{
			// Flags are taken fresh from each mode button, so an entry with no button counts as
			// not current.
			flags.Add (modeItems[i].IsCurrentMode);
		}

		SetModeUI (flags);
	}

	public void SetModeUI (List<bool> flags, bool all = false)
	{

		List<GameObject> showItems = new List<GameObject> ();
		List<GameObject> cullItems = new List<GameObject> ();

		for (int i = 0; i < modeItems.Count; i++)
		{
			// all marks every mode as current, without running any init action; flags shorter than
			// modeItems leave the extra entries off.
			bool isCurrent = all ? true : (i < flags.Count ? flags[i] : false);
			// AddItem puts items in its first list when the flag is true, so current mode items go
			// to cullItems and the rest to showItems.
			AddTOItemList (ref cullItems, ref showItems, isCurrent, modeItems[i].items);

			if (all == false)
			{
				if(isCurrent)
				{
					modeItems[i].InvokeInit ();
				}
			}

		}

		// Despite the names, showItems holds the other modes' items and is hidden, and cullItems
		// is then shown, e.g. flags [true, false] show mode 0's items and hide mode 1's; an object
		// in both lists ends up active because activation runs last.
		ToggleOjectActive (showItems, false);
		ToggleOjectActive (cullItems, true);
	}

	public void AddTOItemList (ref List<GameObject> showItems, ref List<GameObject> hideItems, bool showFlag, List<GameObject> items)
	{
		ModeUnlockStateItems.AddItem (ref showItems, ref hideItems, showFlag, items);
	}

	public static void ToggleOjectActive<T> (List<T> list, bool flag) where T : Component
	{
		if (list == null)
		{
			return;
		}

		for (int i = 0; i < list.Count; i++)
		{
			ToggleOjectActive (list[i], flag);
		}
	}

	public static void ToggleOjectActive<T> (T obj, bool flag) where T : Component
	{
		// SetActive is only called when the state actually changes, and null entries are skipped.
		if (obj != null && obj.gameObject.activeSelf != flag)
		{
			obj.gameObject.SetActive (flag);
		}
	}

	public static void ToggleOjectActive (List<GameObject> list, bool flag)
	{
		if (list == null)
		{
			return;
		}

		for (int i = 0; i < list.Count; i++)
		{
			ToggleOjectActive (list[i], flag);
		}
	}

	public static void ToggleOjectActive (GameObject obj, bool flag)
	{
		if (obj != null && obj.activeSelf != flag)
		{
			obj.SetActive (flag);
		}
	}
}
