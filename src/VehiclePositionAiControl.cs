using UnityEngine;

/// <summary>
/// Drives the loader to a position on its own.
/// </summary>
public class VehiclePositionAiControl : MonoBehaviour
{
}
