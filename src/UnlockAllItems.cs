using System.Collections.Generic;
using GameDataEditor;
using UnityEngine;

/// <summary>
/// "Unlock all" purchase control over a list of records: its button shows while a record is
/// locked; a paid purchase of purchaseId unlocks every record and refreshes the owner.
/// </summary>
public abstract class UnlockAllItems<T> : SDKComponent where T : IGDEPropertyIsunlcok
{
	public string purchaseId;
	public GameObject buyButton;
	protected List<T> datas = new List<T>();

	public void SetDatas(List<T> list)
	{
		datas = list;
		buyButton.ToggleOjectActive(datas.Exists(d => !d.isunlcok));
	}

	public void OnBuyClick()
	{
		SDKManager.Instance().BillItem(this, purchaseId);
	}

	public override void BuySucceeded()
	{
		for (int i = 0; i < datas.Count; i++)
		{
			datas[i].isunlcok = true;
		}
		AnalyticsEvent.LogItemSuccessEvent(purchaseId, "ByDollar");
		Fresh();
	}

	protected abstract void Fresh();
}
