using System.Collections.Generic;
using GameDataEditor;
using milaTor.Widget;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The timed special offer: the first offer still in stock runs for offerDuration seconds, its
/// time left written into every registered Text, then the next one; the timer badge opens the
/// offer's items, which count as a back step while they show. A paid offer credits its coins.
/// </summary>
public class SpecialOfferScroll : Widget
{
	public static SpecialOfferScroll Instance;

	public float offerDuration = 3600f;
	public GameObject itemsRoot;
	public GameObject timerRoot;
	public bool inShowingItems;
	public bool inShowingTimer;
	public List<Text> showingTimeRemains = new List<Text>();
	public GDESpecialOfferData currentOffsetData;
	float remainTime;

	protected override void Awake()
	{
		Instance = this;
	}

	void Start()
	{
		NextOffer();
		hideSpecialOfferItems();
	}

	void Update()
	{
		if (!inShowingTimer)
		{
			return;
		}
		remainTime -= Time.unscaledDeltaTime;
		if (remainTime <= 0f)
		{
			NextOffer();
		}
		int seconds = Mathf.CeilToInt(remainTime);
		for (int i = 0; i < showingTimeRemains.Count; i++)
		{
			showingTimeRemains[i].text = string.Format("{0:00}:{1:00}:{2:00}", seconds / 3600, seconds / 60 % 60, seconds % 60);
		}
	}

	void NextOffer()
	{
		List<GDESpecialOfferData> offers = GDEDataExtensions.GetDataList<GDESpecialOfferData>().FindAll(o => Main.CheckUnlockItemsAvailable(o.unLockItem));
		int index = currentOffsetData == null ? 0 : offers.FindIndex(o => o.Key == currentOffsetData.Key) + 1;
		currentOffsetData = offers.Count > 0 ? offers[index % offers.Count] : null;
		inShowingTimer = currentOffsetData != null;
		remainTime = offerDuration;
		ToggleSpecialOfferTimer(inShowingTimer && !inShowingItems);
	}

	public void ShowSpecialOfferItems()
	{
		inShowingItems = true;
		itemsRoot.SetActive(true);
		ToggleSpecialOfferTimer(false);
	}

	public void hideSpecialOfferItems()
	{
		inShowingItems = false;
		itemsRoot.SetActive(false);
	}

	public void ToggleSpecialOfferTimer(bool show)
	{
		timerRoot.SetActive(show);
	}

	public void OnBuySpecialOfferSuccess()
	{
		Main.EarnMoney(currentOffsetData.unLockItem.coin, true, false);
		hideSpecialOfferItems();
		NextOffer();
	}

	public static void SetItemLayout(List<SpecialOfferItemsLayout> layouts, GDESpecialOfferData offer)
	{
		ItemsLayout.SetItemLayout(layouts, new List<GDEUnLockItemData> { offer.unLockItem });
	}
}
