using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a count as that many lit image slots.
/// </summary>
public class ImageSlot : MonoBehaviour
{
    public Image[] slots;

    public void FreshInfo(int count)
    {
        for (int i = 0; i < slots.Length; i++)
        {
            slots[i].gameObject.SetActive(i < count);
        }
    }
}
