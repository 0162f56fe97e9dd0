/*
 * Drives the garage screen. Awake loads every car record and spawns one display model per car. The
 * shared index nowCar then picks which record, model and panels are live. Drag ends, arrow
 * buttons, double clicks and named notifications all end by setting nowCar or currentState and
 * calling FreashPage, which redraws the lock state, upgrade panel and stat bars. For paint and
 * wheels, each car keeps a committed item and a preview item, and a locked preview stays a preview
 * until it is unlocked or reverted. ChangeState moves the custom configs and camera together, and
 * OnCustom throttles state changes with a short timer.
 */
using com.ootii.Messages;
using DarkTonic.MasterAudio;
using DG.Tweening;
using DG.Tweening.Core;
using milaTor.Widget;
using EnhancedUI.EnhancedScroller;
using GameDataEditor;
using InitScript;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Garage : SDKComponent
{
    /// <summary>
    /// Points at the Garage whose Awake ran most recently.
    /// </summary>
    public static Garage instanse;

    /// <summary>
    /// Index into both cars and carShows for the selected vehicle; JumpToCar wraps it into
    /// 0..cars.Count-1 before it is stored.
    /// </summary>
    public int nowCar;
    
    /// <summary>
    /// cars and carShows are filled in the same loop order in Awake, so index i in one matches
    /// index i in the other.
    /// </summary>
    public List<GameDataEditor.GDECarData> cars = new List<GameDataEditor.GDECarData>();
    public List<GameObject> carShows = new List<GameObject>();
    public Transform busSpace;
    /// <summary>
    /// True while the "CarLock" tween is shown; FreashPage compares against it so ShowTween and
    /// HideTween run only when the lock state actually changes.
    /// </summary>
    bool isnowPageLock;

    /// <summary>
    /// Static, so a request set before this scene loads survives into it; CheckInitWidget consumes
    /// it once.
    /// </summary>
    public static bool initWidgets;
    public WidgetName testInitWidget = WidgetName.LevelSelectPanel;
    public static WidgetName initWidgetType = WidgetName.LevelSelectPanel;
    [ContextMenu("TestCheckInitWidget")]
    public void TestCheckInitWidget()
    {
        initWidgets = true;
        initWidgetType = testInitWidget;
        CheckInitWidget();
    }
    /// <summary>
    /// The flag is cleared before pushing, so each request opens at most one panel; a widget type
    /// other than the two tested is dropped without a push.
    /// </summary>
    public void CheckInitWidget()
    {
        if (initWidgets)
        {
            initWidgets = false;
            if(initWidgetType== WidgetName.ModesSelectPanel)
                WidgetManager.Instance.Push(WidgetName.ModesSelectPanel, true, true);
            else if(initWidgetType == WidgetName.LevelSelectPanel)
                WidgetManager.Instance.Push(WidgetName.LevelSelectPanel, true, true);
        }
    }
    void Awake()
    {
        instanse = this;
        TimeManager.scale = 1;
        // Car records keep the order of the key list, and that order fixes every car index used
        // elsewhere.
        var keys= GDEDataExtensions.GetKeysList<GDECarData>();
        for (int i=0;i<keys.Count;i++)
        {
            GDECarData car;
            GDEDataManager.DataDictionary.TryGetCustom(keys[i], out car);
            cars.Add(car);
        }
        for (int i = 0; i < cars.Count; i++)
        {
            // The prefab path is "ShowBus/" plus the car's toshow value; SetParent with false
            // keeps the prefab's local pose relative to busSpace.
            GameObject carShow = (GameObject)Instantiate(Resources.Load("ShowBus/" + cars[i].toshow));
            carShow.transform.SetParent(busSpace, false);
            carShows.Add(carShow);
            // Selects the car whose key matches the user's saved car; if none matches, nowCar
            // keeps its serialized value.
            if(cars[i].Key== Main.Sington().GetUserData().nowcar)
            {
                nowCar = i;
            }
        }
        // unlockAllDatas is optional; when assigned it gets a reference back to this garage and
        // the same car list.
        if (unlockAllDatas)
        {
            unlockAllDatas.targetGarage = this;
            unlockAllDatas.SetDatas(cars);
        }
    }
    public EnhancedUI.EnhancedScroller.EnhancedScroller buyCarScroller { get { return this.CarControl.scroller; } }
    public Text nowCarIndex_text;
    #region Vechile State Infos
    [Header("Vechile State Infos")]
    public BuyCarControl CarControl;
    public PaintItemControl paintItemControl;
    public WheelItemControl wheelControl;
    public EnhancedUI.EnhancedScroller.EnhancedScroller paintScroller { get { return this.paintItemControl.scroller; } }
    public EnhancedUI.EnhancedScroller.EnhancedScroller wheelScroller { get { return this.wheelControl.scroller; } }

    /// <summary>
    /// Priority list read by OnCustomClick: the first custom type that still has a locked item or a
    /// level to upgrade wins.
    /// </summary>
    public List<GarageState> onCustomTypeOrder = new List<GarageState>();
    public List<CustomTypeConfig> customTypeConfigs = new List<CustomTypeConfig>();
    public ToggleItem[] hideInDetailStateUI;
    public ToggleItem[] hideInCustomStateUI;

    public GarageState currentState;
    public GarageCamera garageCamera;
    public float customItemTweeningDuration = 0.5f;
    public float customItemTweeningTimeLeft = 0;
    public UnlockAnimate _UnlockAnimate;
    /// <summary>
    /// Seconds left in the double-click window; Update counts it down with unscaled time, so the
    /// window runs even when Time.timeScale is 0.
    /// </summary>
    public float nextClickTimeLeft;
    public float doubleClickMaxInterval = 0.5f;

    public CustomTypeConfig GetCustomConfig(GarageState targetCustomType)
    {
        return CustomTypeConfig.GetCustomConfig(customTypeConfigs, targetCustomType);
    }
    /// <summary>
    /// The first press opens a window of doubleClickMaxInterval seconds; a press while the timer is
    /// still positive counts as a double click. Example: with the 0.5 default, two presses 0.3 s
    /// apart trigger OnDoubleClickEvent.
    /// </summary>
    public void AreaClickDown()
    {
        if (nextClickTimeLeft > 0)
        {
            OnDoubleClickEvent();
        }
        else
        {
            nextClickTimeLeft = doubleClickMaxInterval;
        }
    }

    /// <summary>
    /// A double click steps the view: Overview goes to Detail, Detail goes through BuyCarClick, and
    /// other states ignore it.
    /// </summary>
    public void OnDoubleClickEvent()
    {
        if (currentState == GarageState.Overview)
        {
            Detail();
        }
        else if (currentState == GarageState.Detail)
        {
            BuyCarClick();
        }
    }
    #endregion
    #region Vehicle Property Infos
    [Header("Vehicle Property Infos")]
    public int upgradeMaxLevel = 5;
    public List<PropertyDisplayer> upgradeProperty = new List<PropertyDisplayer>();

    public int fullSpeedValue = 70;
    public List<PropertyDisplayer> speedProperty = new List<PropertyDisplayer>();

    public int fullHandleValue = 60;
    public List<PropertyDisplayer> handleProperty = new List<PropertyDisplayer>();
    #endregion

    public UnlockTypePanel unlockPanel;
    public UnlockTypePanel upgradePanel;
    public UiAnimation upgradeFullAnim;
    public UnlockAllItems_Cars unlockAllDatas;

    public UnityAction backBuyAction;
    public string buyAllCarKey;
    public GameObject buyAllCarBtn;
    public GameObject buyAllText;

    public UITween detailTween;
    public List<UITween> detailTweens;

    void Start()
    {
        // Hidden before the first FreashPage so the tween agrees with isnowPageLock starting
        // false.
        UITween.SetTweenHide("CarLock");
        FreashPage();
        BuyCarClick();
        UITween.SetTweenShow("Detail");

        // Each observer is registered under a message name that matches a method on this class,
        // such as ChangeColor(Notification), so renaming a method breaks its message.
        NotificationCenter.DefaultCenter.AddObserver(this, "ChangeColor");
        NotificationCenter.DefaultCenter.AddObserver(this, "ChangeWheel");
        NotificationCenter.DefaultCenter.AddObserver(this, "ChangeBoard");
        NotificationCenter.DefaultCenter.AddObserver(this, "FreashPage");

        // Each scroller's drag end reports the index of the cell it settled on; the handlers below
        // read that index into cars or into the current car's item lists.
        buyCarScroller.DragEndEvent += BuyCarDragEnd;
        paintScroller.DragEndEvent += PaintDragEnd;
        wheelScroller.DragEndEvent += WheelDragEnd;
        AddCustomButtonEvent(GarageState.PaintCustom, PaintClick);
        AddCustomButtonEvent(GarageState.WheelCustom, WheelClick);
        AddCustomButtonEvent(GarageState.UpgradeCustom, UpgradeClick);
        AddCustomButtonEvent(GarageState.Overview, BuyCarClick);
        // Centers the car scroller on the saved car 0.1 s later, through Invoke by method name,
        // rather than during Start.
        Invoke("JumpToNowCar", 0.1f);
        CheckPushDialog();
    }
    void Update()
    {
        // Both timers keep going negative when idle; only their sign is tested.
        customItemTweeningTimeLeft -= Time.unscaledDeltaTime;
        nextClickTimeLeft -= Time.unscaledDeltaTime;
    }
    /// <summary>
    /// The button comes from the CustomTypeConfig for that state; when it is missing, only an error
    /// is logged and the state has no click handler.
    /// </summary>
    public void AddCustomButtonEvent(GarageState customState, UnityAction call)
    {
        ThreeStateButton btn = GetCustomConfig(customState).customButton;
        if (btn != null)
        {
            btn._button.onClick.AddListener(call);
        }
        else
        {
            Debug.LogError("Null Custom Button of " + customState);
        }
    }
    /// <summary>
    /// A pending panel request opens at once and skips both the daily bonus and the tip; otherwise
    /// the daily panel is checked after 2 s and the tip after 1 s.
    /// </summary>
    private void CheckPushDialog()
    {
        if (initWidgets)
        {
            CheckInitWidget();
        }
        else
        {
            DOVirtual.DelayedCall(2, () =>
            {
                if (DailyBonusControl.TodayIsFirstEnterGame())
                {
                    WidgetManager.Instance.Push(WidgetName.DailyPanel, true, false);
                }
            });
            // The tip is scheduled only while its PlayerPrefs counter is still 0,
            // FirstPurchaseSingleton exists and its CheckButtonState returns true.
            if(FirstPurchaseSingleton.instance != null && PlayerPrefs.GetInt("ShowGarageTip1",0)<1 && FirstPurchaseSingleton.instance.CheckButtonState())
            {
                Invoke("ShowGarageTip1", 1);
            }
        }
    }
    [ContextMenu("ShowGarageTip1")]
    public void ShowGarageTip1()
    {
        // The tip spawns only when no widget is on the stack, and each spawn raises the counter,
        // so CheckPushDialog stops scheduling it afterwards.
        if (WidgetManager.Instance.nowStackSize == 0)
        {
            GameObject tipObj=(GameObject)Instantiate(Resources.Load("Garege_Tip1"));
            PlayerPrefs.SetInt("ShowGarageTip1", PlayerPrefs.GetInt("ShowGarageTip1", 0) + 1);
        }
    }

    /// <summary>
    /// Saves the selected car as the user's car and drops any locked paint or wheel preview before
    /// opening mode selection.
    /// </summary>
    public void Play()
    {
        Main.Sington().GetUserData().nowcar = GetNowCar().Key;
        CheckCarSurface();
        WidgetManager.Instance.Push(WidgetName.ModesSelectPanel, true, false);
    }
    /// <summary>
    /// Redraws everything that depends on nowCar, and most paths here end by calling it. The
    /// displayed index is 1-based, so nowCar 0 shows "1".
    /// </summary>
    public void FreashPage()
    {
        if (nowCarIndex_text != null)
        {
            nowCarIndex_text.text = (nowCar + 1).ToString();
        }
        CarControl.FreshView(false);
        paintItemControl.FreshView(false);
        wheelControl.FreshView(false);
        for (int i = 0; i < carShows.Count; i++)
        {
            UnlockTypePanel.ToggleOjectActive(carShows[i], i == nowCar);
        }
        // The unlock panel gets UnlockVehicleSuccess as its callback, which acts on whatever
        // nowCar is when it fires.
        unlockPanel.SetUnlockData(GetNowCar(), UnlockVehicleSuccess, null);
        if (cars[nowCar].isunlcok)
        {
            if (isnowPageLock)
            {
                UITween.HideTween("CarLock");
                isnowPageLock = false;
            }
        }
        else
        {
            if (!isnowPageLock)
            {
                UITween.ShowTween("CarLock");
                isnowPageLock = true;
            }
        }

        // The upgrade panel receives the car's upgrade item and is enabled only while nowLevel is
        // below maxLevel.
        upgradePanel.SetUnlockType(GetNowCar().upgradeItem, UpgradeVehicleSuccess, GetNowCar().nowLevel < GetNowCar().maxLevel);
        FreshVehicleInfos();
        SetUnlockBtnState();
    }
    private void FreshVehicleInfos()
    {
        this.upgradeMaxLevel = GetNowCar().maxLevel;
        PropertyDisplayer.SetFullValue(upgradeProperty, upgradeMaxLevel);
        PropertyDisplayer.Fill(upgradeProperty, GetNowCar().nowLevel);

        // Stats grow linearly per level. Example: speed 40, speedAdd 5, nowLevel 2 and maxLevel 5
        // give speed 50 and maxSpeed 65, drawn against fullSpeedValue 70.
        var speed = cars[nowCar].speed + cars[nowCar].nowLevel * cars[nowCar].speedAdd;
        var maxSpeed = cars[nowCar].speed + cars[nowCar].maxLevel * cars[nowCar].speedAdd;

        PropertyDisplayer.SetFullValue(this.speedProperty, fullSpeedValue);
        PropertyDisplayer.Fill(this.speedProperty, speed, maxSpeed);

        // Handling uses the same formula with handl and handlAdd, drawn against fullHandleValue.
        var handle = cars[nowCar].handl + cars[nowCar].nowLevel * cars[nowCar].handlAdd;
        var maxHandle = cars[nowCar].handl + cars[nowCar].maxLevel * cars[nowCar].handlAdd;

        PropertyDisplayer.SetFullValue(this.handleProperty, fullHandleValue);
        PropertyDisplayer.Fill(this.handleProperty, handle, maxHandle);
    }
    #region Upgrade & Unlock
    /// <summary>
    /// Callback from the upgrade panel. The level rises before FreashPage so the bars redraw, and
    /// the full-level animation plays only on the step that reaches maxLevel.
    /// </summary>
    private void UpgradeVehicleSuccess()
    {
        cars[nowCar].nowLevel++;
        FreashPage();
        MasterAudio.PlaySound("upgrade");
        if (this.upgradeFullAnim != null && cars[nowCar].nowLevel == cars[nowCar].maxLevel)
        {
            this.upgradeFullAnim.PlayOnce();
        }
    }
    /// <summary>
    /// Stores UnLockAllCar as the action BuySucceeded will run, then requests the bill for
    /// buyAllCarKey; the analytics event is logged when the request is made.
    /// </summary>
    public void UnlockAllCar()
    {
        backBuyAction = UnLockAllCar;
        SDKManager.Instance().BillItem(this, this.buyAllCarKey);
        AnalyticsEvent.LogItemSuccessEvent("unlock car", "ByDollar");
    }
    /// <summary>
    /// Marks every car unlocked and hands each car's unLockItem to Main.SellUnlockItems, then
    /// redraws, pushes the unlock animation and posts PurchaseRewardEvent.
    /// </summary>
    public void UnLockAllCar()
    {
        for (int i = 0; i < cars.Count; i++)
        {
            cars[i].isunlcok = true;
            Main.SellUnlockItems(cars[i].unLockItem);
        }
        FreashPage();
        WidgetManager.Instance.Push(WidgetName.UnlockAniamtion, true, true);
        NotificationCenter.DefaultCenter.PostNotification(this, "PurchaseRewardEvent");
    }
    /// <summary>
    /// The buy-all button stays visible while at least one car is locked; the scan stops at the
    /// first locked car.
    /// </summary>
    public void SetUnlockBtnState()
    {
        var allOwned = true;
        for (int i = 0; i < cars.Count; i++)
        {
            if (!cars[i].isunlcok)
            {
                allOwned = false;
                break;
            }
        }
        buyAllCarBtn.SetActive(!allOwned);
        SetUnlockTextState();
    }

    /// <summary>
    /// buyAllText is hidden once any unlocked car has an unlock type keyed "CoinAndDollar".
    /// </summary>
    public void SetUnlockTextState()
    {
        bool anyCoinAndDollarCarOwned = false;
        for (int i = 0; i < cars.Count; i++)
        {
            if ((cars[i].isunlcok) && cars[i].unLockItem.unlockType.Key == "CoinAndDollar")
            {
                anyCoinAndDollarCarOwned = true;
                break;
            }
        }
        buyAllText.gameObject.SetActive(!anyCoinAndDollarCarOwned);
    }
    /// <summary>
    /// Runs the stored backBuyAction, so a purchase path such as UnlockAllCar must set it before a
    /// success arrives, or the call throws NullReferenceException.
    /// </summary>
    public override void BuySucceeded()
    {
        backBuyAction();
        FreashPage();
    }
    #endregion
    /// <summary>
    /// Unlock callback handed to unlockPanel in FreashPage.
    /// </summary>
    void UnlockVehicleSuccess()
    {
        cars[nowCar].isunlcok = true;
        FreashPage();
        MasterAudio.PlaySound("Buy");
    }

    public GameDataEditor.GDECarData GetCarData(string id)
    {
        return cars.TryGetCustom(id);
    }
    /// <summary>
    /// Requires nowCar to be inside cars; otherwise the indexer throws ArgumentOutOfRangeException.
    /// </summary>
    public GameDataEditor.GDECarData GetNowCar()
    {
        return cars[nowCar];
    }
    /// <summary>
    /// Any paint or wheel preview that is still locked is replaced by the committed item, then
    /// FreashPartyBusSurface is posted.
    /// </summary>
    public void CheckCarSurface()
    {
        CheckCarSurface<GameDataEditor.GDEItemData, PaintItemControl>(paintItemControl,
                GetNowCar().paint_list, GetNowCar().nowpaint, GetNowCar().temppaint,
                (x) => { GetNowCar().temppaint = x; });
        CheckCarSurface<GameDataEditor.GDEItemData, WheelItemControl>(wheelControl,
            GetNowCar().wheel_list, GetNowCar().nowwheel, GetNowCar().tempwheel,
            (x) => { GetNowCar().tempwheel = x; });

        NotificationCenter.DefaultCenter.PostNotification(this, "FreashPartyBusSurface");
    }
    /// <summary>
    /// An unlocked preview is kept as it is. Example: if the preview paint is locked and the
    /// committed paint sits at index 3, the preview becomes the committed paint and the list jumps
    /// to 3.
    /// </summary>
    public static void CheckCarSurface<T, T2>(T2 scroll, List<T> dataList, T nowData, T tempData, DOSetter<T> tempDataSetter)
        where T : IGDEData, IGDEPropertyIsunlcok, IGDEPropertyIcon, new()
        where T2 : CarItemsControlBase
    {
        if (!tempData.isunlcok)
        {
            tempDataSetter.Invoke(nowData);
            scroll.JumpTo(dataList.GetElementIndex(nowData));
        }
    }

    public void OnLeft()
    {
        ChangeCarByStepOffset(-1);
    }
    public void OnRight()
    {
        ChangeCarByStepOffset(1);
    }
    /// <summary>
    /// The arrow buttons move one step, and JumpToCar wraps the result.
    /// </summary>
    public void ChangeCarByStepOffset(int indexOffset)
    {
        JumpToCar(nowCar + indexOffset);
    }
    private void JumpToNowCar()
    {
        JumpToCar(nowCar);
    }
    /// <summary>
    /// Adding cars.Count before the modulo wraps backward steps: with 5 cars, -1 becomes (-1+5)%5 =
    /// 4 and 5 becomes 0. The wrap holds for indexes no lower than -cars.Count.
    /// </summary>
    private int JumpToCar(int targetCarIndex)
    {
        targetCarIndex = (targetCarIndex + cars.Count) % cars.Count;
        CarControl.JumpTo(targetCarIndex);
        // Calls the drag-end handler directly, so a jump gets the same refresh as a drag.
        BuyCarDragEnd(targetCarIndex);
        return targetCarIndex;
    }
    /// <summary>
    /// Sets nowCar, redraws, refreshes the paint and wheel lists with true (FreashPage passes
    /// false), and shakes the unlock animation.
    /// </summary>
    public void BuyCarDragEnd(int i)
    {
        Debug.Log("BuyCarDragEnd : " + i+" --> "+Time.time);
        nowCar = i;
        FreashPage();
        paintItemControl.FreshView(true);
        wheelControl.FreshView(true);
        _UnlockAnimate.shake();
    }

    /// <summary>
    /// i indexes the current car's paint_list; the item is clicked only when it sits in the Middle
    /// or Center visible cell.
    /// </summary>
    public void PaintDragEnd(int i)
    {
        CheckItemClick(cars[nowCar].paint_list[i], paintScroller, CarItemsView.ItemType.paint);
    }
    public void WheelDragEnd(int i)
    {
        CheckItemClick(cars[nowCar].wheel_list[i], wheelScroller, CarItemsView.ItemType.wheel);
    }
    /// <summary>
    /// Checks the Middle cell before the Center cell and sets the view's type before OnClick, so
    /// the click counts as paint or wheel; if neither cell holds the key, nothing happens.
    /// </summary>
    private static void CheckItemClick(GameDataEditor.GDEItemData _data, EnhancedUI.EnhancedScroller.EnhancedScroller scroller, CarItemsView.ItemType targetType)
    {
        CarItemsView middle = scroller.activeCellViews[(int)EnhancedScroller.ViewOrder.Middle] as CarItemsView;
        if (middle._data.Key == _data.Key)
        {
            middle.type = targetType;
            middle.OnClick();
        }
        else
        {
            CarItemsView center = scroller.activeCellViews[(int)EnhancedScroller.ViewOrder.Center] as CarItemsView;
            if (center._data.Key == _data.Key)
            {
                center.type = targetType;
                center.OnClick();
            }
        }
    }
    /// <summary>
    /// After the preview paint is marked unlocked, ChangeColor commits it, and the unlock info
    /// window closes.
    /// </summary>
    public void UnlockTempColorAndFreshView()
    {
        UnlockTempDataAndFreshView(GetNowCar().temppaint);
        ChangeColor(GetNowCar().temppaint);
        WatchAdToUnlockItem.CloseInfo();
    }
    public void UnlockTempWheelAndFreshView()
    {
        UnlockTempDataAndFreshView(GetNowCar().tempwheel);
        ChangeWheel(GetNowCar().tempwheel);
        WatchAdToUnlockItem.CloseInfo();
    }
    public void UnlockTempDataAndFreshView<T>(T tempData)
        where T : IGDEData, IGDEPropertyIsunlcok, IGDEPropertyIcon
    {
        tempData.isunlcok = true;
    }

    /// <summary>
    /// Notification entry point; the sender must be a CarItemsView, or the cast throws
    /// InvalidCastException.
    /// </summary>
    void ChangeColor(NotificationCenter.Notification note)
    {
        ChangeColor(((CarItemsView)note.sender)._data);
    }
    /// <summary>
    /// Routes through ChangeCustomData with the paint config and setters for this car's committed
    /// and preview paint.
    /// </summary>
    void ChangeColor(GameDataEditor.GDEItemData targetData)
    {
        ChangeCustomData(targetData, GarageState.PaintCustom,
            GetNowCar().nowpaint,
            (x) => { GetNowCar().nowpaint = x; },
            (x) => { GetNowCar().temppaint = x; });
    }
    void ChangeWheel(NotificationCenter.Notification note)
    {
        ChangeWheel(((CarItemsView)note.sender)._data);
    }
    void ChangeWheel(GameDataEditor.GDEItemData targetData)
    {
        ChangeCustomData(targetData, GarageState.WheelCustom,
            GetNowCar().nowwheel,
            (x) => { GetNowCar().nowwheel = x; },
            (x) => { GetNowCar().tempwheel = x; });
    }
    /// <summary>
    /// Takes the sound and message names from the config for targetCustomType and delegates to the
    /// static overload, with this as sender.
    /// </summary>
    public void ChangeCustomData<T>(T targetData, GarageState targetCustomType,
        T nowData, DOSetter<T> nowDataSetter, DOSetter<T> tempDataSetter)
        where T : IGDEData, IGDEPropertyIsunlcok, IGDEPropertyIcon, new()
    {
        CustomTypeConfig customConfig = GetCustomConfig(targetCustomType);
        ChangeCustomData(this,
            nowData, nowDataSetter, tempDataSetter,
            targetData,
            customConfig.changeDataSoundEffect, customConfig.refreshDataMessage, customConfig.refreshTempDataMessage);
    }
    /// <summary>
    /// The sound plays only when the target is a different object from nowData and a sound name is
    /// set. The preview always becomes the target, but the committed item changes only for an
    /// unlocked target, which also picks the message. Example: tapping a locked wheel sets
    /// tempwheel and posts refreshTempDataMessage, while nowwheel stays.
    /// </summary>
    public static void ChangeCustomData<T>(Component aSender, T nowData, DOSetter<T> nowDataSetter, DOSetter<T> tempDataSetter,
        T targetData, string soundEffect, string refreshMesshage, string refreshTempMessage)
         where T : IGDEData, IGDEPropertyIsunlcok
    {
        if (!ReferenceEquals(nowData, targetData) && !string.IsNullOrEmpty(soundEffect))
        {
            MasterAudio.PlaySound(soundEffect);
        }
        if (tempDataSetter != null)
        {
            tempDataSetter.Invoke(targetData);
        }
        if (targetData.isunlcok)
        {
            nowDataSetter.Invoke(targetData);
            NotificationCenter.DefaultCenter.PostNotification(aSender, refreshMesshage);
        }
        else
        {
            NotificationCenter.DefaultCenter.PostNotification(aSender, refreshTempMessage);
        }
    }
    #region OnClick
    /// <summary>
    /// Falls back to CustomMenu when no type in onCustomTypeOrder has a locked item or an upgrade
    /// left, including when the list is empty.
    /// </summary>
    public void OnCustomClick()
    {
        GarageState targetCustomType = GarageState.CustomMenu;
        for (int i = 0; i < onCustomTypeOrder.Count; i++)
        {
            if (DetectHasLockItemCustomType(onCustomTypeOrder[i]))
            {
                targetCustomType = onCustomTypeOrder[i];
                break;
            }
        }
        InvokeCustomEvent(targetCustomType);
    }
    /// <summary>
    /// A type counts when the current car's list for it has a locked entry, or, for upgrades, when
    /// nowLevel is below maxLevel.
    /// </summary>
    public bool DetectHasLockItemCustomType(GarageState customType)
    {
        if (customType == GarageState.PaintCustom
            && GetLockItemIndex(GetNowCar().paint_list) != -1)
        {
            return true;
        }
        else if (customType == GarageState.WheelCustom
            && GetLockItemIndex(GetNowCar().wheel_list) != -1)
        {
            return true;
        }
        else if (customType == GarageState.BoardCustom
            && GetLockItemIndex(GetNowCar().borad_list) != -1)
        {
            return true;
        }
        else if (customType == GarageState.UpgradeCustom
            && GetNowCar().nowLevel < GetNowCar().maxLevel)
        {
            return true;
        }
        Debug.LogError("DetectHasLockItemCustomType //TODO " + customType, this.gameObject);
        return false;
    }
    void InvokeCustomEvent(GarageState customType)
    {
        if (customType == GarageState.PaintCustom)
        {
            PaintClick();
        }
        else if (customType == GarageState.WheelCustom)
        {
            WheelClick();
        }
        else if (customType == GarageState.UpgradeCustom)
        {
            UpgradeClick();
        }
        else if (customType == GarageState.CustomMenu)
        {
            CustomMenu();
        }
        else if (customType == GarageState.BoardCustom)
        {
            Debug.LogError("InvokeCustomEvent //TODO " + customType, this.gameObject);
        }
    }
    /// <summary>
    /// Returns the first locked index, or -1 when every item is unlocked or the list is empty.
    /// </summary>
    public int GetLockItemIndex<T>(List<T> itemList)
        where T : IGDEPropertyIsunlcok
    {
        for (int i = 0; i < itemList.Count; i++)
        {
            if (!itemList[i].isunlcok)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// From Overview it opens the detail tweens if they are not shown yet, then enters upgrade
    /// view. From any other state it re-shows hidden UI, closes the detail tweens and runs
    /// OnCustomClick if they were not already hidden. It ends in Overview because ChangeState runs
    /// last.
    /// </summary>
    public void BuyCarClick()
    {
        if (currentState == GarageState.Overview)
        {
            if (!detailTween.isShow)
            {
                detailTween.SetTarget();
                for (int i = 0; i < detailTweens.Count; i++)
                {
                    detailTweens[i].SetTarget();
                }
                UITween.ShowTween("Detail");
            }
            UpgradeClick();
        }
        else
        {
            // Detail hid only the detail group and custom states hid only the custom group, so
            // only the matching group is shown again.
            if (currentState == GarageState.Detail)
            {
                ToggleUI(true, true, false);
            }
            else
            {
                ToggleUI(true, false, true);
            }
            if (!detailTween.isHide)
            {
                detailTween.SetHide();
                for (int i = 0; i < detailTweens.Count; i++)
                {
                    detailTweens[i].SetHide();
                }
                OnCustomClick();
            }
            ChangeState(GarageState.Overview);
        }
        WatchAdToUnlockItem.CloseInfo();
        FreashPage();
    }

    /// <summary>
    /// Enters Detail and hides the hideInDetailStateUI group.
    /// </summary>
    public void Detail()
    {
        ChangeState(GarageState.Detail);
        ToggleUI(false, true, false);
    }

    /// <summary>
    /// Maps -1, meaning the committed paint is not in the list, to index 0.
    /// </summary>
    public int GetNowPaintNumber()
    {
        int index = GetNowCar().paint_list.GetElementIndex(GetNowCar().nowpaint);
        return index == -1 ? 0 : index;
    }
    /// <summary>
    /// Opens the paint view scrolled to the first locked paint.
    /// </summary>
    public void PaintClick()
    {
        int targetCarItm = GetLockItemIndex(GetNowCar().paint_list);
        OnCustom(GarageState.PaintCustom, paintItemControl, targetCarItm);
    }
    public int GetNowWheelNumber()
    {
        int index = GetNowCar().wheel_list.GetElementIndex(GetNowCar().nowwheel);
        return index == -1 ? 0 : index;
    }
    public void WheelClick()
    {
        int targetCarItm = GetLockItemIndex(GetNowCar().wheel_list);
        OnCustom(GarageState.WheelCustom, wheelControl, targetCarItm);
    }
    /// <summary>
    /// Upgrades have no item list to scroll, hence null and -1.
    /// </summary>
    public void UpgradeClick()
    {
        OnCustom(GarageState.UpgradeCustom, null, -1);
    }

    /// <summary>
    /// Leaving a custom view with a locked preview while a reward ad is ready asks first; otherwise
    /// it leaves directly. The strings match the names of this class's methods
    /// CustomMenuWithoutUnlockCheck and UnlockTempColorAndFreshView and must be changed with any
    /// rename.
    /// </summary>
    public void CustomMenu()
    {
        if (currentState == GarageState.PaintCustom
            && !GetNowCar().temppaint.isunlcok
            && SDKManager.Instance().IsRewardAdReady())
        {
            InfoWindowsCtrl.AddUnlockInfo(this.gameObject, 
                "Give up customizing your vehicle?", "CustomMenuWithoutUnlockCheck",
                string.Empty, "UnlockTempColorAndFreshView",
                GetNowCar().temppaint.unLockItem);
        }
        else if (currentState == GarageState.WheelCustom
            && !GetNowCar().tempwheel.isunlcok
            && SDKManager.Instance().IsRewardAdReady())
        {
            InfoWindowsCtrl.AddUnlockInfo(this.gameObject,
                "Give up customizing your vehicle?", "CustomMenuWithoutUnlockCheck",
                string.Empty, "UnlockTempWheelAndFreshView",
                GetNowCar().tempwheel.unLockItem);
        }
        else
        {
            CustomMenuWithoutUnlockCheck();
        }
        
    }
    /// <summary>
    /// A locked preview is reverted to the committed item and its list scrolls back to it before
    /// returning to Overview; an unlocked preview is left as set.
    /// </summary>
    public void CustomMenuWithoutUnlockCheck()
    {
        if (currentState == GarageState.PaintCustom && !GetNowCar().temppaint.isunlcok)
        {
            ChangeColor(GetNowCar().nowpaint);
            ListControlJump(paintItemControl, GetNowPaintNumber());
        }
        else if (currentState == GarageState.WheelCustom && !GetNowCar().tempwheel.isunlcok)
        {
            ChangeWheel(GetNowCar().nowwheel);
            ListControlJump(wheelControl, GetNowWheelNumber());
        }
        OnCustom(GarageState.Overview, null, -1);
    }
    /// <summary>
    /// Ignored while customItemTweeningTimeLeft is positive, and each accepted call resets it to
    /// customItemTweeningDuration. With 0.5 s, a second call 0.2 s later does nothing.
    /// </summary>
    void OnCustom(GarageState targetState, CarItemsControlBase listControl, int _number)
    {
        if (customItemTweeningTimeLeft > 0)
        {
            return;
        }
        ChangeState(targetState);
        ToggleUI(false, false, true);
        customItemTweeningTimeLeft = customItemTweeningDuration;
        if (listControl != null)
        {
            listControl.JumpTo(_number);
            listControl.scroller.RefreshActive();
            listControl.scroller.Snap();
        }
    }

    /// <summary>
    /// The same list jump as OnCustom, without the state change or the throttle.
    /// </summary>
    void ListControlJump(CarItemsControlBase listControl, int _number)
    {
        if (listControl != null)
        {
            listControl.JumpTo(_number);
            listControl.scroller.RefreshActive();
            listControl.scroller.Snap();
        }
    }
    #endregion
    /// <summary>
    /// Keeps currentState, the config objects and the camera pose in step; state changes in this
    /// class go through it.
    /// </summary>
    public void ChangeState(GarageState targetState)
    {
        currentState = targetState;
        WatchAdToUnlockItem.CloseInfo();
        CustomTypeConfig.ChangeToState(customTypeConfigs, targetState);
        garageCamera.TweenTo(targetState);
    }
    /// <summary>
    /// flag is applied only to the groups the two bools select; for example, ToggleUI(false, false,
    /// true) hides only hideInCustomStateUI.
    /// </summary>
    public void ToggleUI(bool flag, bool viewDetial, bool customFlag)
    {
        if (viewDetial)
        {
            ToggleItem.Toggle(hideInDetailStateUI, flag);
        }
        if (customFlag)
        {
            ToggleItem.Toggle(hideInCustomStateUI, flag);
        }
    }
}
