using UnityEngine;

/// <summary>
/// Objects to show and to hide for one control scheme.
/// </summary>
public class ControlTypeItem : MonoBehaviour {
    public ControlTypes.Type controlType;

    public GameObject[] showStateItems;
    public GameObject[] hideStateItems;
}
