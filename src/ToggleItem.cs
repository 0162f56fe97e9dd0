using UnityEngine;

/// <summary>
/// A part of the garage UI shown or hidden with the view (hidden in the detail or customising views).
/// </summary>
public class ToggleItem : MonoBehaviour
{
    public static void Toggle(ToggleItem[] items, bool show)
    {
        for (int i = 0; i < items.Length; i++)
        {
            ModeSelectUISetter.ToggleOjectActive(items[i], show);
        }
    }
}
