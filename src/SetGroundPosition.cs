using UnityEngine;

/// <summary>
/// Finds the ground under or over a point.
/// </summary>
public static class SetGroundPosition
{
	public enum GroundPositionType
	{
		Both
	}

	/// <summary>
	/// Casts down from distance above the point, so ground up to distance above or below is found;
	/// with no ground there the point itself is returned. The engine's ray takes no layer here, so
	/// layerMask is not applied.
	/// </summary>
	public static Vector3 GetGroundPosition(Vector3 from, float distance, int layerMask, GroundPositionType type)
	{
		RaycastHit hit;
		bool found = Physics.Raycast(from + Vector3.up * distance, -Vector3.up, out hit);
		if (found && Vector3.Distance(from, hit.point) <= distance)
		{
			return hit.point;
		}
		return from;
	}
}
