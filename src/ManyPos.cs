using UnityEngine;

/// <summary>
/// The target points of a level with several missions.
/// </summary>
public class ManyPos : MonoBehaviour
{
}
