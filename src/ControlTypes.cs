using UnityEngine;

/// <summary>
/// The driving-control scheme, saved under CtrlChoose's key.
/// </summary>
public class ControlTypes
{
	public enum Type
	{
		Buttons
	}

	public static Type GetControlType(Type defaultValue)
	{
		return (Type)CtrlChoose.GetButtonType((int)defaultValue);
	}

	public static void SetControlType(Type type)
	{
		PlayerPrefs.SetInt(CtrlChoose.Key, (int)type);
	}
}
