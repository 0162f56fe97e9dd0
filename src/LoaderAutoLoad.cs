using UnityEngine;

/// <summary>
/// Loads the loader's shovel on its own.
/// </summary>
public class LoaderAutoLoad : MonoBehaviour
{
}
