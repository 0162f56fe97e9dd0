/*
 * Base class for mode buttons: shows the mode name, switches between locked and unlocked visuals,
 * and hands locked modes to an unlock panel. Subclasses supply the unlock state, the current-mode
 * check and what entering the mode does; the defaults report locked, not current, and ignore
 * unlock writes.
 */
using UnityEngine;
using System.Collections.Generic;
using GameDataEditor;
using milaTor.Widget;
using UnityEngine.UI;
public class ModeSelectBaseButton : MonoBehaviour
{
	#region Inspecter
	public string modeName;

	public bool autoEnterModeAfterUnlock;

	[Header("Lock State Info")]
	public Text unlockStateDescribleText;
	public List<Text> modeNameTexts = new List<Text>();

	/// <summary>
	/// {0} is replaced by modeName, e.g. a modeName of Career gives "Unlock Career Now?".
	/// </summary>
	public string lockDescribleFormat = "Unlock {0} Now?";
	public string hasUnLockDescribleFormat = "{0} Unlocked";
	public List<GameObject> lockStateItems = new List<GameObject>();
	public List<GameObject> hasUnLockStateItems = new List<GameObject>();

	[Header("Select State Info")]
	public List<GameObject> selectFlags = new List<GameObject>();
	public List<GameObject> unSelectFlags = new List<GameObject>();

	public UnlockTypePanel unLockType;
	public GDEUnLockItemData unLockItemPrice;

	#endregion Inspecter

	#region  Method
	void Start()
	{
		FreshModeNameText ();
	}

	[ContextMenu("FreshModeNameText")]
	public void FreshModeNameText()
	{
		gameObject.name = modeName;

		if(modeNameTexts.Count > 0)
		{
			for(int i=0; i<modeNameTexts.Count; ++i)
			{
				modeNameTexts[i].text = modeName;
			}
		}
	}

	public void FreshSelectState(bool flag)
	{
		if (flag)
		{
			FreshModeInfo ();
		}

		// Selected flags are turned on for the chosen state and the unselected flags for the
		// opposite one.
		UnlockTypePanel.ToggleOjectActive (selectFlags, flag);
		UnlockTypePanel.ToggleOjectActive (unSelectFlags, !flag);
	}

	public void FreshModeInfo()
	{
		FreshModeNameText ();

		// Logs a click event every time the info is refreshed, including each time the selection
		// changes.
		AnalyticsEvent.LogItemClickEvent(modeName + " Click");

		bool isUnLocked = isUnlock;

		UnlockTypePanel.ToggleOjectActive (lockStateItems, !isUnLocked);
		UnlockTypePanel.ToggleOjectActive (hasUnLockStateItems, isUnLocked);

		if ( isUnLocked == false)
		{
			System.Action missionAction = null;

			if (autoEnterModeAfterUnlock)
			{
				missionAction = PlayMode;
			}

			// When the unlock succeeds, the button marks itself unlocked and refreshes; if
			// autoEnterModeAfterUnlock is set, PlayMode is passed to the panel as the follow-up
			// action.
			unLockType.SetUnlockType (unLockItemPrice, () =>
			                        {
				UnlockSuccess();
			}
			, true, missionAction);

			unLockType.SetUnlockAnalyticsAction(modeName);
		}

		if(unlockStateDescribleText != null)
		{
			unlockStateDescribleText.text = string.Format (isUnLocked ? hasUnLockDescribleFormat : lockDescribleFormat, modeName);
		}
	}

	public void UnlockSuccess()
	{
		isUnlock = true;
		FreshModeInfo ();
	}

	#region LoadLevelsFunctiuon
	public static void LoadGameScene (string sceneName)
	{
		Loading.LoadScene (sceneName, "Loading");
	}

	#endregion

	#endregion Method


	#region VirtualMethod and Function
	public virtual bool isUnlock 
	{
		get
		{
			return false;
		}

		set
		{
			
		}
	}

	public virtual bool IsCurrentMode
	{
		get
		{
			return false;
		}

	}

	public virtual void PlayMode ()
	{
		
		AnalyticsEvent.LogItemClickEvent(modeName + " Enter");
	}

	public virtual void SaveChangeMode()
	{
		// Posts the notification that ModeSelectUISetter observes, so mode-specific UI is rebuilt
		// after a subclass has saved the new mode.
		NotificationCenter.DefaultCenter.PostNotification(this, "SetModeUI");
	}

	#endregion

}
