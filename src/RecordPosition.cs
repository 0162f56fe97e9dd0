using UnityEngine;

/// <summary>
/// A recorded reset pose of the truck.
/// </summary>
public class RecordPosition : MonoBehaviour
{
}
