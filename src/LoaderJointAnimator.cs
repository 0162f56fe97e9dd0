using UnityEngine;

/// <summary>
/// Plays the loader's joint animations.
/// </summary>
public class LoaderJointAnimator : MonoBehaviour
{
}
