/*
 * Runs the top bar: one static instance whose buttons open widgets and mark themselves chosen.
 * Awake wires button handlers through null-tolerant helpers. Start clears the selection, registers
 * notification observers and the daily reward event, and refreshes the daily light. Dialog buttons
 * toggle: a first click pushes the widget and chooses the button, and a second click on the chosen
 * button clears the choices and pops. Shortly after each dialog click the bar checks whether the
 * top widget's GameObject went inactive, and if so marks it popped over and clears the choices.
 */
using UnityEngine;
using milaTor;
using milaTor.Widget;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Events;

public class TopBarW : Widget
{
    /// <summary>
    /// Set in Awake and read by other widgets, such as WidgetConflictTopBarW, to tell whether a top
    /// bar exists.
    /// </summary>
    public static TopBarW instance = null;

    public ThreeStateButton dailyButton;
    public ThreeStateButton dailySpinButton;
    public ThreeStateButton photosButton;
    public ThreeStateButton outletsButton;
    public ThreeStateButton firstPuechaseButton;
    public ThreeStateButton infoButton;
    public ThreeStateButton settingButton;
    public ThreeStateButton newsButton;


    public Button cashButton;
    public Button golaButton;

    protected override void Awake()
    {
        // A second top bar only logs a conflict; the last line still makes the latest Awake the
        // instance.
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Debug.LogError("Conflict TopBarW Items ", gameObject);
        }

        // The helpers skip null buttons, so a prefab may leave any of these unassigned.
        AddListener(dailyButton, OnDailyClick);
        AddListener(dailySpinButton, OnDailySpinClick);
        AddListener(outletsButton, OnOutlestClick);
        AddListener(firstPuechaseButton, OnFirstPuechaseClick);
        AddListener(photosButton, OnPhotoClick);
        AddListener(settingButton, OnSettingClick);
        AddListener(infoButton, OnInfoClicked);
        AddListener(newsButton, OpenNewsPanel);
        AddListener(cashButton, OnCashClick);
        AddListener(golaButton, OnGoldClick);
        instance = this;
    }

    void Start()
    {
        SetAllUnchoosed();
        NotificationCenter.DefaultCenter.AddObserver(this, "SetAllUnchoosed");
        NotificationCenter.DefaultCenter.AddObserver(this, "FreshRedPointSymbol");
        NotificationCenter.DefaultCenter.AddObserver(this, "FreshDailySpinButton");

        // Subscribed to a static event, so the handler is held by the daily bonus control until
        // OnDestroy.
        DailyBonusControl.OnGetReward += FreshRedPointSymbol;
        FreshDailyLightState();
        FreshDailySpinButton();
    }

    void Update()
    {
    }

    public void FreshDailySpinButton()
    {
    }

    public void FreshDailyLightState()
    {
        // The daily button is lit while the ads reward has not been collected.
        ThreeStateButton.SetLight(!DailyBonusControl.HasGotAdsReward(), dailyButton);
    }

    public void FreshRedPointSymbol()
    {
        // Waits 3 seconds after the reward event before reading the reward state again.
        DOVirtual.DelayedCall(3, () => {
            FreshDailyLightState();
        });
    }


    public void OnBack()
    {
        SetAllUnchoosed();
        // The pop is guarded because an empty stack has nothing to close.
        if (wSingleton<WidgetManager>.Instance.nowStackSize >= 1)
            wSingleton<WidgetManager>.Instance.Pop();
    }

    void OnDestroy()
    {
        RemoveListener(dailyButton, OnDailyClick);
        RemoveListener(dailySpinButton, OnDailySpinClick);

        RemoveListener(outletsButton, OnOutlestClick);
        RemoveListener(firstPuechaseButton, OnFirstPuechaseClick);
        RemoveListener(settingButton, OnSettingClick);

        RemoveListener(cashButton, OnCashClick);
        DailyBonusControl.OnGetReward -= FreshRedPointSymbol;
        DestroyWidget();
    }

    void OnShopClick()
    {
        SetAllUnchoosed();
        // The shop and gold shop pushes clear the selection first, since they have no bar state
        // button to mark chosen.
        wSingleton<WidgetManager>.Instance.Push(WidgetName.ShopPanle, true, true, false, false, true);
    }
    void OnGoldShopClick()
    {
        SetAllUnchoosed();
        wSingleton<WidgetManager>.Instance.Push (WidgetName.GoldShopPanel, true, true, false, false, true);
    }
    public void OnCashClick()
    {
        OnShopClick();
    }

    public void OnGoldClick()
    {
        OnGoldShopClick();
    }

    public void OnDailyClick()
    {
        WidgetDialogButtonClick(dailyButton, WidgetName.DailyPanel);
    }


    public void OnDailySpinClick()
    {
        WidgetDialogButtonClick(dailySpinButton, WidgetName.SpinPrizeWheelPanel);
    }

    public void OnSettingClick()
    {
        WidgetDialogButtonClick(settingButton, WidgetName.SettingPanel, "SettingButton");
    }

    public void OnFirstPuechaseClick()
    {
        Debug.Log("OnFirstPuechaseClick : " + Time.time);
        WidgetDialogButtonClick(firstPuechaseButton, WidgetName.FirstPurchasePanel);
    }

    public void OnOutlestClick()
    {
        WidgetDialogButtonClick(outletsButton, WidgetName.OutletsPanel);
    }

    public void OnPhotoClick()
    {
        WidgetDialogButtonClick(photosButton, WidgetName.PhotoPanel);
    }

    public void OpenNewsPanel()
    {
        WidgetDialogButtonClick(newsButton, WidgetName.NewsPanel);
    }

    public void OnInfoClicked()
    {
        WidgetDialogButtonClick(infoButton, WidgetName.InfoContact);
    }

    public void WidgetDialogButtonClick(ThreeStateButton dialogButton,milaTor.Widget.WidgetName id, string tweenName = "")
    {
        // With no state button, the widget is pushed with a different third argument and nothing
        // is marked chosen. The delayed check is skipped too.
        if (dialogButton == null)
        {
            wSingleton<WidgetManager>.Instance.Push(id, true, false, false, false, true);
            return;
        }
        else if (!dialogButton.choosed)
        {
            // The selection is cleared after the push and before this button is chosen, so only
            // this button ends up chosen.
            wSingleton<WidgetManager>.Instance.Push(id, true, true, false, false, true);

            SetAllUnchoosed();
            dialogButton.SetChoosed(true);
            if (!string.IsNullOrEmpty(tweenName))
            {
                UITween.ShowTween(tweenName);
            }
        }
        else
        {
            // A second click on the chosen button closes the dialog instead of pushing it again.
            OnBack();
            if (!string.IsNullOrEmpty(tweenName))
            {
                UITween.HideTween(tweenName);
            }
        }

        // Invoked by method name after 0.6 seconds, so renaming ChechTweenOverButtonState breaks
        // this call.
        Invoke("ChechTweenOverButtonState", 0.6f);

    }

    public void SetAllUnchoosed()
    {
        // Every bar button is cleared.
        ThreeStateButton.SetChoosed(false, dailyButton, dailySpinButton, settingButton, firstPuechaseButton, outletsButton, photosButton, newsButton, infoButton);
    }

    public void ChechTweenOverButtonState()
    {
        //先找到pop的widget是否为非激活状态
        //再更新popover变量
        //恢复增加状态为非选择状态
        if (wSingleton<WidgetManager>.Instance.nowStackSize >= 1 && !wSingleton<WidgetManager>.Instance.GetTopWidget().gameObject.activeSelf)
        {
            wSingleton<WidgetManager>.Instance.SetPopOver(wSingleton<WidgetManager>.Instance.GetTopWidget().Id);
            SetAllUnchoosed();
        }
    }

    #region 添加与移除按键触发事件

    /// <summary>
    /// The ThreeStateButton overloads forward to the wrapped _button.
    /// </summary>
    public static void AddListener(ThreeStateButton item, UnityAction action)
    {
        if (item != null)
        {
            AddListener(item._button, action);
        }
    }

    public static void AddListener(Button item, UnityAction action)
    {
        if (item != null)
        {
            item.onClick.AddListener(action);
        }
    }


    public static void RemoveListener(ThreeStateButton item, UnityAction action)
    {
        if (item != null)
        {
            RemoveListener(item._button, action);
        }
    }

    public static void RemoveListener(Button item, UnityAction action)
    {
        if (item != null)
        {
            item.onClick.RemoveListener(action);
        }
    }


    #endregion
}
