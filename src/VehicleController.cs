using UnityEngine;

/// <summary>
/// Marks whether the player may use this vehicle; the ride triggers set it.
/// </summary>
public class VehicleController : MonoBehaviour
{
	public bool isCanUse;
}
