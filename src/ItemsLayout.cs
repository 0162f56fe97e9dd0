using System.Collections.Generic;
using GameDataEditor;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One reward item slot: the item's icon and text.
/// </summary>
public class ItemsLayout : MonoBehaviour
{
	public Image icon;
	public Text info;

	/// <summary>
	/// Fills a slot an item and hides the slots past the items.
	/// </summary>
	public static void SetItemLayout<T>(List<T> layouts, List<GDEUnLockItemData> items) where T : ItemsLayout
	{
		for (int i = 0; i < layouts.Count; i++)
		{
			layouts[i].gameObject.ToggleOjectActive(i < items.Count);
			if (i < items.Count)
			{
				layouts[i].icon.sprite = UnlockTypePanel.GetIcon(items[i].firstPurchaseIcon);
				layouts[i].info.text = items[i].info;
			}
		}
	}
}
