/*
 * Shows the current special offer as a tab of a parent composite widget. It finds
 * SpecialOfferScroll lazily on Start and on each UpdateWidget, and lends its remaining-time texts
 * to the scroll. On each update it shows or hides its tab as the offer timer state changes. When
 * the offer changes, it rebuilds the unlock panel and item layouts.
 */
using UnityEngine;
using System.Collections.Generic;
using milaTor;
using milaTor.Widget;
using UnityEngine.Events;
using DG.Tweening;
using UnityEngine.UI;
using GameDataEditor;

public class SpecialOfferLayoutW : Widget
{
    public CompositieWidget parentCompositieWidget;

    public SpecialOfferScroll offerScroll;

    public UnlockTypePanel unlockPanel;

    public bool nowOfferState = false;
    public bool preStateShowState = false;

    public GDESpecialOfferData currentOffer;

    public List<Text> remainTimeText = new List<Text>();

    public List<SpecialOfferItemsLayout> layouts = new List<SpecialOfferItemsLayout>();

    public void SetItemLayout(GDESpecialOfferData offer)
    {
        currentOffer = offer;
        SpecialOfferScroll.SetItemLayout(layouts, offer);
    }

    public void Start()
    {
        CheckSpecialOfferInstance();
    }

    void CheckSpecialOfferInstance()
    {
        // Texts are added only when the scroll is found here, which happens once, and OnDestroy
        // removes them again.
        if (offerScroll == null)
        {
            offerScroll = SpecialOfferScroll.Instance;
            if (offerScroll != null)
            {
                offerScroll.showingTimeRemains.AddRange(remainTimeText);
            }
        }
    }


    public override void UpdateWidget()
    {
        base.UpdateWidget();

        CheckSpecialOfferInstance();

        CheckSpecialOfferState();
    }

    [ContextMenu("CheckSpecialOfferState")]
    void CheckSpecialOfferState()
    {
        nowOfferState = offerScroll != null && offerScroll.inShowingTimer;

        // preStateShowState starts false, so the tab is toggled only once the timer first runs,
        // and afterwards only on each change.
        if (nowOfferState != preStateShowState)
        {
            preStateShowState = nowOfferState;
            parentCompositieWidget.ToggleTabWidget(this, nowOfferState);
        }

        // Offers are compared by reference. A changed offer rewires the unlock panel's buy
        // callback before the layouts are rebuilt.
        if (offerScroll != null && currentOffer != offerScroll.currentOffsetData)
        {
            currentOffer = offerScroll.currentOffsetData;
            unlockPanel.SetUnlockType(offerScroll.currentOffsetData.unLockItem, offerScroll.OnBuySpecialOfferSuccess);
            SetItemLayout(currentOffer);
        }

    }

    void OnDestroy()
    {
        if (offerScroll != null)
        {
            for (int i = 0; i < remainTimeText.Count; i++)
            {
                offerScroll.showingTimeRemains.Remove(remainTimeText[i]);
            }
        }
        DestroyWidget();
    }
}
