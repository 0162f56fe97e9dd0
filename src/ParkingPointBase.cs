using UnityEngine;

/// <summary>
/// A parking checkpoint with two trigger cubes the car must cover; a subclass clears isActive once
/// the car stands on it as required.
/// </summary>
public class ParkingPointBase : MonoBehaviour
{
	public bool isActive;
	public ParkingCube cube01;
	public ParkingCube cube02;
	/// <summary>
	/// Seconds both cubes must stay covered.
	/// </summary>
	public float stopTime = 1f;
	/// <summary>
	/// The largest sideways offset of the point from the car's centre line.
	/// </summary>
	public float offset_x = 0.5f;
	public Transform mTransform;

	protected void Awake()
	{
		mTransform = transform;
	}

	/// <summary>
	/// The point waits for the car from the start.
	/// </summary>
	protected void Start()
	{
		isActive = true;
	}
}
