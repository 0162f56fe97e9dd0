using UnityEngine;

/// <summary>
/// A vehicle's or guide point's marker on the minimap, drawn in uiColor while enabled.
/// </summary>
public class MiniMapPoint : MonoBehaviour
{
    public Color uiColor = Color.green;
}
