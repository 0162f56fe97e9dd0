/*
 * Drives a back button that undoes the most recent layer of UI. In order it handles a pending
 * cached widget push, then the widget stack, then the special offer list, and finally a scene
 * load. NeedBackButton checks the same conditions in the same order as OnBackAction, so the button
 * is shown when one of these steps applies. Clicks are delayed by actionDelayTime and then
 * throttled by clickMinInterval.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using milaTor.Widget;
using DG.Tweening;

public class MainBackButton : MonoBehaviour
{
    public List<GameObject> conflitItems = new List<GameObject>();
    public Button backButton;
    public bool checkifNeedItem = false;

    public float actionDelayTime = 0.3f;

    public string backSceneName = string.Empty;

    public float clickMinInterval = 1;

    public float lastClickTime = -1;

    void Start()
    {
        if (backButton != null)
        {
            backButton.onClick.AddListener(OnBackClickWithDelay);
        }
    }

    void Update()
    {
        if (checkifNeedItem)
        {
            bool showBackButton = NeedBackButton(backSceneName);
            // Hidden by zero scale instead of deactivation, so this Update keeps running and can
            // show the button again.
            transform.localScale = showBackButton ? Vector3.one : Vector3.zero;
            // Conflicting items are shown only while the back button is hidden.
            UnlockTypePanel.ToggleOjectActive(conflitItems, !showBackButton);
        }
    }

    void Reset()
    {
        backButton = GetComponent<Button>();
    }

    void OnDestroy()
    {
        if (backButton != null)
        {
            backButton.onClick.RemoveListener(OnBackClickWithDelay);
        }
    }


    public void OnBackClickWithDelay()
    {
        DOVirtual.DelayedCall(actionDelayTime, () =>
        {
            OnBackClick();
        });
    }



    public void OnBackClick()
    {
        // Measured when the delayed action runs. lastClickTime starts at -1, so a first click at
        // 0.5 seconds gives 1.5 and passes the default 1-second interval.
        if (Time.realtimeSinceStartup - lastClickTime < clickMinInterval)
        {
            Debug.LogError("Ignore Double Click");            
            return;
        }

        lastClickTime = Time.realtimeSinceStartup;

        OnBackAction(this, backSceneName);
    }

    public static bool NeedBackButton(string backSceneName)
    {
        bool returnFlag = false;

        // Null entries are cleared first so stale widgets do not count toward the stack size.
        wSingleton<WidgetManager>.Instance.ClearNullItems();

        if (WidgetPopAndCacheButton.CheckPushCacheWidgets(false))
        {
            returnFlag = true;
        }
        else if (wSingleton<WidgetManager>.Instance.nowStackSize >= 1)
        {
            returnFlag = true;
        }
        else if (SpecialOfferScroll.Instance != null && SpecialOfferScroll.Instance.inShowingItems)
        {
            returnFlag = true;
        }
        else if (!string.IsNullOrEmpty(backSceneName))
        {
            returnFlag = true;
        }

        return returnFlag;
    }

    public static bool OnBackAction(Component aSender, string backSceneName = "")
    {
        bool returnFlag = false;

        if (WidgetPopAndCacheButton.CheckPushCacheWidgets(false))
        {
            WidgetPopAndCacheButton.PushCacheWidgets();
            returnFlag = true;
        }
        else if (wSingleton<WidgetManager>.Instance.nowStackSize >= 1)
        {
            wSingleton<WidgetManager>.Instance.Pop();
            returnFlag = true;
        }
        else if (SpecialOfferScroll.Instance != null && SpecialOfferScroll.Instance.inShowingItems)
        {
            // This branch does not set the result, so closing the offer list returns false.
            SpecialOfferScroll.Instance.hideSpecialOfferItems();
            if (SpecialOfferScroll.Instance.inShowingTimer)
            {
                SpecialOfferScroll.Instance.ToggleSpecialOfferTimer(true);
            }
        }
        else if (!string.IsNullOrEmpty(backSceneName))
        {
            if (Garage.instanse != null)
            {
                Garage.instanse.CheckCarSurface();
            }
            Loading.LoadScene(backSceneName, "Loading");
            returnFlag = true;
        }

        // Posted on every call, whichever branch ran or none.
        NotificationCenter.DefaultCenter.PostNotification(aSender, "SetAllUnchoosed");

        return returnFlag;
    }
}
