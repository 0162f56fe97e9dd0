using UnityEngine;

/// <summary>
/// The saved driving-control choice, shared with ControlTypes; nothing saved yet gives defaultValue.
/// </summary>
public class CtrlChoose
{
	public const string Key = "ControlType";

	public static int GetButtonType(int defaultValue)
	{
		return PlayerPrefs.GetInt(Key, defaultValue);
	}
}
