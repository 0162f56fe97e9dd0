/*
 * Career mode button whose unlock state and current-mode check go through ModeInfo; entering the
 * mode saves it and moves from the mode panel to the level select panel.
 */
using UnityEngine;
using milaTor.Widget;

public class ModeSelect_Career : ModeSelectBaseButton
{
	ModeTypes modeType=ModeTypes.Career;
	#region ConcreteMethod
	public override bool isUnlock 
	{
		get
		{
			return ModeInfo.GetSington().CareerIsUnlock;
		}

		set
		{
			ModeInfo.GetSington().CareerIsUnlock = value;
		}
	}
	
	public override bool IsCurrentMode
	{
		get
		{
			return ModeInfo.GetSington().nowModeType == modeType;
		}
	}
	
	public override void PlayMode ()
	{
		SaveChangeMode();
		WidgetManager.Instance.Pop(WidgetName.ModesSelectPanel,true);
		WidgetManager.Instance.Push(WidgetName.LevelSelectPanel,true);
		base.PlayMode ();
	}
	

	public override void SaveChangeMode()
	{
		// The mode is stored before the base posts SetModeUI, so observers read the new mode.
		ModeInfo.GetSington().nowModeType = modeType;
		base.SaveChangeMode();
	}
	#endregion
}
