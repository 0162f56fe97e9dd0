/*
 * Level mode button that is always unlocked; entering it saves its mode type and opens the level
 * select panel.
 */
using UnityEngine;
using milaTor.Widget;

public class ModeSelect_Level : ModeSelectBaseButton
{
	/// <summary>
	/// Never assigned here, so it holds the ModeTypes value 0.
	/// </summary>
	ModeTypes modeType;
	#region ConcreteMethod

	public override bool isUnlock 
	{
		get
		{
			return true;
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
		ModeInfo.GetSington().nowModeType = modeType;
		base.SaveChangeMode();
	}



	#endregion
}
