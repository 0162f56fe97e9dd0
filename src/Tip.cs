using UnityEngine;

/// <summary>
/// A tutorial popup that a TipSlider belongs to.
/// </summary>
public class Tip : MonoBehaviour
{
}
