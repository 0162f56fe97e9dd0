using UnityEngine;

/// <summary>
/// The level generator's anchor in the scene.
/// </summary>
public class LevelCreater_H : MonoBehaviour
{
}
