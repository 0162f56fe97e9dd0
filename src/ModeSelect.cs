/*
 * Mode selection panel: keeps mode buttons ordered left to right, chooses which one is selected at
 * startup, and moves the selection highlight between them. The index of the chosen mode is saved
 * in PlayerPrefs, so initWithLastMode can restore it on a later run.
 */
using milaTor.Widget;
using UnityEngine;
using System.Collections.Generic;

public class ModeSelect : MonoBehaviour
{
	private const string LastChooseModeIndexPrefKey = "LastChooseModeIndex";
	public int LastChooseModeIndex
	{
		get
		{
			return PlayerPrefs.GetInt(LastChooseModeIndexPrefKey, 0);
		}
		set
		{
			PlayerPrefs.SetInt(LastChooseModeIndexPrefKey, value);
		}
	}
	#region InSpector

	[SerializeField]
	bool initWithLockMode;
	[SerializeField]
	bool onlyFirstShowInitWithLockMode;
	[SerializeField]
	bool initWithLastMode;

	[SerializeField]
	bool autoHideInStart = true;

	public ModeSelectBaseButton currentModeButton;
	[Header ("Sort From Left To Right")]
	public List<ModeSelectBaseButton> modeList = new List<ModeSelectBaseButton> ();

	#endregion

	#region Method
	[ContextMenu ("GetModeList")]
	public void GetModeList ()
	{
		modeList.Clear ();
		modeList.AddRange (gameObject.GetComponentsInChildren<ModeSelectBaseButton> (true));
		// Orders by world x position, so the list index follows the on-screen order from left to
		// right.
		modeList.Sort ((a, b) => 
		{
			return System.Math.Sign (a.transform.position.x - b.transform.position.x);
		});

	}

	void Start ()
	{
		if (autoHideInStart)
		{
			TogglePanel (false, true);
		}
		InitSelect ();
	}

	[ContextMenu ("InitSelect")]
	public void InitSelect ()
	{
		ModeSelectBaseButton InitSelectButton=null;
		if(currentModeButton!=null )
		{	
			InitSelectButton=currentModeButton;
		}
		else
		{
			// With no current button, the rightmost mode is the default; an empty modeList throws
			// here.
			InitSelectButton=modeList[modeList.Count-1];
		}
		// A locked-mode start overrides both defaults and selects the leftmost locked mode; if
		// every mode is unlocked, the earlier choice stays.
		if(initWithLockMode && ( isFirstShowUp || !onlyFirstShowInitWithLockMode))
		{
			for(int i=0; i<modeList.Count; ++i)
			{
				if(!modeList[i].isUnlock)
				{
					InitSelectButton=modeList[i];
					break;
				}
			}
		}
		else if(initWithLastMode)
		{
			// A saved index at or beyond modeList.Count falls back to the rightmost mode.
			InitSelectButton=modeList[Mathf.Min(LastChooseModeIndex, modeList.Count-1)];
		}
		// The flag is static, so after the first panel calls this, onlyFirstShowInitWithLockMode
		// disables the locked-mode start for every later instance.
		isFirstShowUp=false;
		OnModeSelect (InitSelectButton, true);
	}

	public void OnPlayCurrentSeelctMode()
	{
		currentModeButton.PlayMode();			
	}

	public void OnModeSelect (ModeSelectBaseButton evt)
	{
		OnModeSelect (evt, false);
	}

	public void OnModeSelect (ModeSelectBaseButton evt, bool forceFresh)
	{

		if (evt == null)
		{
			Debug.LogError ("Null evt Error", gameObject);
			return;
		}

		// Choosing the already selected button only refreshes its info; forceFresh lets
		// initialization rebuild the full selection state.
		if (forceFresh == false && evt == currentModeButton)
		{
			evt.FreshModeInfo ();
			return;
		}

		#region 初始化所有选中状态

		for (int i = 0; i < modeList.Count; i++)
		{
			bool isChosen = (modeList[i] == evt);

			if (isChosen)
			{
				// The chosen button is skipped here and refreshed once after the loop, so it is
				// refreshed even if it is missing from modeList, though its index is then not
				// saved.
				LastChooseModeIndex = i;
			}
			else
			{
				modeList[i].FreshSelectState(isChosen);
			}
		}
		evt.FreshSelectState (true);
		currentModeButton = evt;
		#endregion

	}


	public void TogglePanel (bool flag)
	{
		TogglePanel (flag, false);
	}

	public void TogglePanel (bool flag, bool init)
	{
		// Initialization sets the tween state directly, with no animation and no analytics event.
		if (init)
		{
			if (flag)
			{
				milaTor.Widget.UITween.SetTweenTarget ("ModelPanel");
			}
			else
			{
				milaTor.Widget.UITween.SetTweenHide ("ModelPanel");
			}
		}
		else
		{
			if (flag)
			{
				AnalyticsEvent.LogItemShowEvent ("Unlock Mode panel");
				milaTor.Widget.UITween.ShowTween ("ModelPanel", true);
			}
			else
			{
				AnalyticsEvent.LogEvent ("Hide Unlock Mode panel");
				milaTor.Widget.UITween.HideTween ("ModelPanel", true);
			}
		}
	}
		

	#endregion

	public static bool isFirstShowUp=true;
}
