using GameDataEditor;
using UnityEngine;

/// <summary>
/// Hands out an unlock item's contents: a cash pack's coins or a gold pack's gold; the item's
/// stock goes down.
/// </summary>
public static class FirstPurchaseControl
{
	public static void RewardItem(Component sender, GDEUnLockItemData item, string info, bool playSoundEffect)
	{
		string type = item.itemType.Key;
		if (type == GDEItemTypeDataKeys.CashPack.ToString() || type == GDEItemTypeDataKeys.GoldPack.ToString())
		{
			Main.EarnMoney(item.coin, playSoundEffect, type == GDEItemTypeDataKeys.GoldPack.ToString());
		}
		Main.SellUnlockItems(item);
	}
}
