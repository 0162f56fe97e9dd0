using UnityEngine;

/// <summary>
/// The dump truck's load area: its pit, the transfer point the loader is guided to, and the range
/// test for the loader's shovel over a size.x by size.z rectangle on the ground plane.
/// </summary>
public class DumpTruckArea : MonoBehaviour
{
	public PitArea pitArea;
	public Transform transfer;
	public Vector3 size = new Vector3(3, 0, 5);

	/// <summary>
	/// The transfer point shows only while the loader's shovel is full.
	/// </summary>
	public void ToggleTransfer(bool flag)
	{
		transfer.gameObject.SetActive(flag);
	}

	/// <summary>
	/// The shovel's centre is over the load area.
	/// </summary>
	public bool isLoaderShovelInRange(LoaderArea shovel)
	{
		return DistanceOutside(shovel) <= 0;
	}

	/// <summary>
	/// The whole shovel, its half width included, is off the load area.
	/// </summary>
	public bool isLoaderShovelAllNoInRange(LoaderArea shovel)
	{
		return DistanceOutside(shovel) > shovel.halfWidth;
	}

	/// <summary>
	/// How far the shovel's centre lies outside the rectangle, along the nearer axis; negative
	/// inside. Height is ignored.
	/// </summary>
	float DistanceOutside(LoaderArea shovel)
	{
		Vector3 local = transform.InverseTransformPoint(shovel.transform.position);
		return System.Math.Max(Mathf.Abs(local.x) - size.x / 2, Mathf.Abs(local.z) - size.z / 2);
	}
}
