/*
 * Picks one Vector3 component by Axis; any Axis value other than X or Y falls through to Z.
 */
using UnityEngine;

/// <summary>
/// Reads and writes one component of a Vector3.
/// </summary>
public static class VectorAxis
{
	public enum Axis
	{
		X,
		Y,
		Z
	}

	public static float GetValue(Vector3 v, Axis axis)
	{
		return axis == Axis.X ? v.x : axis == Axis.Y ? v.y : v.z;
	}

	public static void SetValue(ref Vector3 v, Axis axis, float value)
	{
		if (axis == Axis.X)
		{
			v.x = value;
		}
		else if (axis == Axis.Y)
		{
			v.y = value;
		}
		else
		{
			v.z = value;
		}
	}

	/// <summary>
	/// Adds delta to the chosen component only; for example, Y of (1, 2, 3) with a delta of 0.5
	/// gives (1, 2.5, 3).
	/// </summary>
	public static void AdjustValue(ref Vector3 v, Axis axis, float delta)
	{
		SetValue(ref v, axis, GetValue(v, axis) + delta);
	}
}
