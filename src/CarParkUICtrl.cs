/*
 * Drives the in-game HUD and end-of-level screens for the vehicle levels. Start sets the level
 * label, background and loader controls, and Update refreshes the timer, the mission counter and
 * the loader arm animation each frame. Wins go through SetRewardInfo or SetCareerRewardInfo. When
 * a rewarded ad is ready they show a base-versus-boosted comparison and wait for GetReward or
 * GetCareerReward; otherwise they credit the base amount straight away. Those credits are read
 * back from the rewardTotal label text. Crank and shovel sliders set target percentages that
 * FreshLoaderCrankAndShovel eases the loader's RotationItems towards, and
 * ToggleLoaderSliderControl syncs the sliders back from those rotations.
 */
using UnityEngine;
using System.Collections.Generic;

using UnityEngine.UI;

using DG.Tweening;


using milaTor.Widget;
using DarkTonic.MasterAudio;
using ExtensityMethodLibrary;

/// <summary>
/// Groups the labels of one reward set, two goods plus a grand total; any label left unassigned is
/// skipped when writing.
/// </summary>
[System.Serializable]
public class RewardInfo
{
    public Text good1Price;
    public Text good1Num;
    public Text good1Total;
    public Text good2Price;
    public Text good2Num;
    public Text good2Total;
    public Text rewardTotal;

    /// <summary>
    /// Prices and counts get an "x" prefix and totals are shown as bare numbers; totals are
    /// displayed as passed in, not recomputed from price and count.
    /// </summary>
    public void SetValue(int _good1Price = 0, int _good1Num = 0, int _good1Total = 0, int _good2Price = 0, int _good2Num = 0, int _good2Total = 0, int _rewardTotal = 0)
    {
        if (good1Price != null) good1Price.text = "x" + _good1Price;
        if (good1Num != null) good1Num.text = "x" + _good1Num;
        if (good1Total != null) good1Total.text = "" + _good1Total;

        if (good2Price != null) good2Price.text = "x" + _good2Price;
        if (good2Num != null) good2Num.text = "x" + _good2Num;
        if (good2Total != null) good2Total.text = "" + _good2Total;

        if (rewardTotal != null) rewardTotal.text = "" + _rewardTotal;
    }

    /// <summary>
    /// Copies label text rather than numbers, so this set shows exactly what the source shows; only
    /// this set's labels are null-checked, while all seven source labels are read unconditionally.
    /// </summary>
    public void CopyValue(RewardInfo source)
    {
        if (good1Price != null) good1Price.text = source.good1Price.text;
        if (good1Num != null) good1Num.text = source.good1Num.text;
        if (good1Total != null) good1Total.text = source.good1Total.text;
        
        if (good2Price != null) good2Price.text = source.good2Price.text;
        if (good2Num != null) good2Num.text = source.good2Num.text;
        if (good2Total != null) good2Total.text = source.good2Total.text;

        if (rewardTotal != null) rewardTotal.text = source.rewardTotal.text;
    }
}
public class CarParkUICtrl : SDKComponent
{
    /// <summary>
    /// Minutes and seconds, each zero-padded to two digits, e.g. 02:05.
    /// </summary>
    public const string timeInfoFormat = "{0:D2}:{1:D2}";
    public const string missionInfoFormat = "{0} / {1}";
    /// <summary>
    /// Multiplier applied to prices and totals in the boosted (ad) reward rows; see SetRewardInfo.
    /// </summary>
    public int multipleNum = 1;


    public CarParkGameRule gameRule;
    public Text gameTimeText;

    public Text goodText;
    public Text infoText;

    public GameObject pause;
    public GameObject win;
    public GameObject fail;
    public GameObject result;

    public RewardInfo rewardBase;
    public RewardInfo rewardAdd;
    public RewardInfo rewardGet;

    public RewardInfo rewardBaseCareer;
    public RewardInfo rewardAddCareer;
    public RewardInfo rewardGetCareer;

    /// <summary>
    /// Flat bonus added separately to each boosted price, each boosted line total and the boosted
    /// grand total.
    /// </summary>
    public int addExtra;

    public GameObject compareRootLevel;
    public GameObject rewardRootLevel;
    public GameObject watchAdItemLevel;


    public GameObject compareRootCareer;
    public GameObject rewardRootCareer;
    public GameObject watchAdItemCareer;

    public GameObject nextlevelButton;
    public GameObject restartButton;
    public GameObject blackmask;

    /// <summary>
    /// variable avoid twice Invoke
    /// </summary>
    public bool isShowFail;

    /// <summary>
    /// Raised whenever new slider targets are taken and cleared by FreshLoaderCrankAndShovel once
    /// both current values reach their targets; while false the rotations are left alone.
    /// </summary>
    public bool freshloaderSliderValue;
    /// <summary>
    /// Targets and current values are percentages from 0 to 100, while the UI sliders themselves
    /// run from 0 to 1.
    /// </summary>
    public float shovelSliderTargetValue;
    public float shovelSliderCurrentValue;
    public float crankSliderTargetValue;
    public float crankSliderCurrentValue;
    /// <summary>
    /// Percent per second by which the current values move towards their targets.
    /// </summary>
    public float shovelSliderMoveSpeed = 2f;
    public float crankSliderMoveSpeed = 2f;



    public Slider shovelSlider;
    public Slider crankSlider;
    /// <summary>
    /// The masks are scaled to zero rather than deactivated to hide the slider controls; see
    /// ToggleLoaderSliderControl.
    /// </summary>
    public GameObject crankSliderMask;
    public GameObject shovelSliderMask;


    public ImageSlot missionInfo;

    public GameObject controlRoots;

    public Text levelText;
    public Text missionNumber;

    public GameObject ShovelObj;
    public GameObject CrankObj;

    public GameObject shoveUp;
    public GameObject shoveDown;

    public GameObject crankUp;
    public GameObject crankDown;

    public CanvasGroup startmask;

    /// <summary>
    /// Last state applied by ToggleLoaderSliderControl, compared against unless the change is
    /// forced.
    /// </summary>
    public bool currentSliderControlState = true;

    /// <summary>
    /// Index 0 follows the crank value, and 1 and 2 both follow the shovel value; the array is
    /// filled from the loader on first use if left empty.
    /// </summary>
    public RotationItem[] rotations;

    public UnityEngine.Events.UnityEvent hideLoaderSliderControl = new UnityEngine.Events.UnityEvent();

    /// <summary>
    /// The black mask is destroyed half a second in. The start mask stays fully visible for 3
    /// seconds, then fades out over 2 seconds and is deactivated when the fade completes.
    /// ChangeToCrank resets both sliders without sound, and ToggleCrankUp(false) then shows the
    /// crank-down button.
    /// </summary>
    private void Start()
    {
        levelText.text = "LEVEL" + Main.Sington().GetUserData().nowlevel;
        Destroy(blackmask, 0.5f);
        ChangeToCrank();
        ToggleCrankUp(false);
        
        startmask.gameObject.SetActive(true);
        ChangeUI();
        DOVirtual.DelayedCall(3.0f, () =>
        {
           startmask.DOFade(0,2.0f).OnComplete(()=>startmask.gameObject.SetActive(false)).SetEase(Ease.OutExpo);
        });
    }

    public void OpenPause()
    {
        pause.SetActive(true);
        UITween.ShowTween("Pause");
    }

    /// <summary>
    /// Waits half a second so the hide tween can play before the panel is deactivated.
    /// </summary>
    public void ClosePause()
    {
        UITween.HideTween("Pause");
        DOVirtual.DelayedCall(0.5f, () =>
        {
            pause.SetActive(false);
        });
    }

    /// <summary>
    /// Plays the fail sound and shows the panel at most once while isShowFail stays true.
    /// </summary>
    public void OpenFail()
    {
        if (!isShowFail)
        {
            MasterAudio.PlaySound("Fail");
            fail.SetActive(true);
            UITween.ShowTween("Fail");
            isShowFail = true;
        }
    }

    public void OpenWin()
    {
        win.SetActive(true);
        UITween.ShowTween("win");
    }

    public void OpenResult()
    {
        result.SetActive(true);
        UITween.ShowTween("result");
    }

    /// <summary>
    /// The base row shows plain values; the boosted row multiplies by multipleNum and adds addExtra
    /// to each price, each line total and the grand total separately. Example: prices 10 and 5,
    /// counts 3 and 2, multipleNum 2, addExtra 4 give base totals 30, 10 and 40. The boosted row
    /// shows prices 24 and 14, line totals 64 and 24, and grand total 40*2+4 = 84. With an ad ready
    /// no money is paid yet; otherwise the base total is credited here and shown as the final
    /// reward.
    /// </summary>
    public void SetRewardInfo(int good1Price, int good1Num, int good2Price, int good2Num)
    {
        rewardBase.SetValue(good1Price, good1Num, good1Num * good1Price , good2Price, good2Num, good2Num * good2Price, good1Num*good1Price + good2Num*good2Price);
        rewardAdd.SetValue(good1Price * multipleNum + addExtra, good1Num, good1Num * good1Price * multipleNum + addExtra, (good2Price * multipleNum + addExtra), good2Num, (good2Num * good2Price * multipleNum + addExtra), (good1Num * good1Price + good2Num * good2Price) * multipleNum + addExtra);
        if (SDKManager.Instance().IsRewardAdReady())
        {
            compareRootLevel.SetActive(true);
            rewardRootLevel.SetActive(false);
        }
        else
        {
            CarParkGameRule.single.ShowRateOver();
            Main.Sington().GetUserData().money += int.Parse(rewardBase.rewardTotal.text);
            rewardGet.CopyValue(rewardBase);
            compareRootLevel.SetActive(false);
            rewardRootLevel.SetActive(true);
        }

        UITween.SetTweenShow("winReward");
        UITween.ShowTween("winReward");

    }

    /// <summary>
    /// Same calculation as SetRewardInfo on the career labels, but the ad comparison appears only
    /// when the game rule also reports a win; otherwise the base total is credited at once.
    /// </summary>
    public void SetCareerRewardInfo(int good1Price, int good1Num, int good2Price = 0, int good2Num = 0)
    {
        rewardBaseCareer.SetValue(good1Price, good1Num, good1Num * good1Price, good2Price, good2Num, good2Num * good2Price, good1Num * good1Price + good2Num * good2Price);
        rewardAddCareer.SetValue(good1Price * multipleNum + addExtra, good1Num, good1Num * good1Price * multipleNum + addExtra, (good2Price * multipleNum + addExtra), good2Num, (good2Num * good2Price * multipleNum + addExtra), (good1Num * good1Price + good2Num * good2Price) * multipleNum + addExtra);
        if (SDKManager.Instance().IsRewardAdReady() && CarParkGameRule.single.hasWin)
        {
            compareRootCareer.SetActive(true);
            rewardRootCareer.SetActive(false);
        }
        else
        {
            CarParkGameRule.single.ShowRateOver();
            Main.Sington().GetUserData().money += int.Parse(rewardBaseCareer.rewardTotal.text);
            rewardGetCareer.CopyValue(rewardBaseCareer);
            compareRootCareer.SetActive(false);
            rewardRootCareer.SetActive(true);
        }

        UITween.SetTweenShow("winReward");
        UITween.ShowTween("winReward");

    }

    /// <summary>
    /// Called from the comparison view. It pays either the boosted total, hiding the watch-ad item,
    /// or the base total, leaving that item visible. Either way the amount is parsed from the
    /// chosen row's rewardTotal label and the row is mirrored into rewardGet.
    /// </summary>
    public void GetReward(bool isAdd = false)
    {
        CarParkGameRule.single.ShowRateOver();
        compareRootLevel.SetActive(false);
        rewardRootLevel.SetActive(true);

        UITween.SetTweenShow("winReward");
        UITween.ShowTween("winReward");

        if (isAdd)
        {
            watchAdItemLevel.SetActive(false);
            Main.Sington().GetUserData().money += int.Parse(rewardAdd.rewardTotal.text);
            rewardGet.CopyValue(rewardAdd);
        }
        else
        {
            watchAdItemLevel.SetActive(true);
            Main.Sington().GetUserData().money += int.Parse(rewardBase.rewardTotal.text);
            rewardGet.CopyValue(rewardBase);
        }
    }

    /// <summary>
    /// Career counterpart of GetReward, using the career labels and the career watch-ad item.
    /// </summary>
    public void GetCareerReward(bool isAdd = false)
    {
        CarParkGameRule.single.ShowRateOver();
        compareRootCareer.SetActive(false);
        rewardRootCareer.SetActive(true);

        UITween.SetTweenShow("winReward");
        UITween.ShowTween("winReward");

        if (isAdd)
        {
            watchAdItemCareer.SetActive(false);
            Main.Sington().GetUserData().money += int.Parse(rewardAddCareer.rewardTotal.text);
            rewardGetCareer.CopyValue(rewardAddCareer);
        }
        else
        {
            watchAdItemCareer.SetActive(true);
            Main.Sington().GetUserData().money += int.Parse(rewardBaseCareer.rewardTotal.text);
            rewardGetCareer.CopyValue(rewardBaseCareer);
        }
    }

    private void Update()
    {
        FreashTime();
        FreshLoaderCrankAndShovel();
    }

    public void ShowInfo(string info)
    {
        infoText.text = info;
        UITween.ShowTween("ShowInfo");
    }

    public void FreashGoodData(string info)
    {
        goodText.text = info;
    }

    /// <summary>
    /// Splits the game rule's time in seconds into whole minutes and remaining whole seconds,
    /// truncating fractions: 125.7 becomes 2 and 5, shown as 02:05.
    /// </summary>
    void FreashTime()
    { 
        int min = (int)(gameRule.time / 60);
        int sec = (int)(gameRule.time - min*60);
        gameTimeText.text = string.Format(timeInfoFormat, min, sec);
        missionNumber.text = string.Format(missionInfoFormat, CarParkGameRule.single.ingameMission.nowmMissionNumber, CarParkGameRule.single.ingameMission.allMissionNumber);
    }

    #region slider

    /// <summary>
    /// Crank up puts the crank slider at 0 and crank down at 1; each then recomputes the loader
    /// targets.
    /// </summary>
    public void OnCrankUp(bool playSound = true)
    {
        crankSlider.value = 0;
        freshCrankAndShovelDirection();
        if (playSound)
        {
            MasterAudio.PlaySound("Servo_LargeRobot02");
        }
    }

    public void OnCrankDown(bool playSound = true)
    {
        crankSlider.value = 1;
        freshCrankAndShovelDirection();
        if (playSound)
        {
            MasterAudio.PlaySound("Servo_LargeRobot02");
        }
    }

    /// <summary>
    /// Shovel up sets the slider to 0 and shows the shovel-down button; shovel down does the
    /// reverse.
    /// </summary>
    public void OnShovelUp(bool playSound = true)
    {
        shoveDown.SetActive(true);
        shoveUp.SetActive(false);
        shovelSlider.value = 0;
        freshCrankAndShovelDirection();
        if (playSound)
        {
            MasterAudio.PlaySound("Servo_LargeRobot02");
        }
    }

    public void OnShovelDown(bool playSound = true)
    {
        shoveDown.SetActive(false);
        shoveUp.SetActive(true);
        shovelSlider.value = 1;
        freshCrankAndShovelDirection();
        if (playSound)
        {
            MasterAudio.PlaySound("Servo_LargeRobot02");
        }
    }

    public void ToggleCrankUp(bool flag)
    {
        crankUp.SetActive(flag);
        crankDown.SetActive(!flag);
    }

    public void ToggleShovlUp(bool flag)
    {
        shoveUp.SetActive(flag);
        shoveDown.SetActive(!flag);
    }

    /// <summary>
    /// The three Change methods differ only in which control object is visible; each resets both
    /// sliders to 0 without sound.
    /// </summary>
    public void ChangeToCrank()
    {
        CrankObj.SetActive(true);
        ShovelObj.SetActive(false);
        OnShovelUp(false);
        OnCrankUp(false);
    }

    public void ChangeToShovel()
    {
        CrankObj.SetActive(false);
        ShovelObj.SetActive(true);
        OnShovelUp(false);
        OnCrankUp(false);
    }

    public void ChangeToHide()
    {
        CrankObj.SetActive(false);
        ShovelObj.SetActive(false);
        OnShovelUp(false);
        OnCrankUp(false);
    }

    /// <summary>
    /// Converts the 0-1 slider values to whole-percent targets, truncating so 0.456 becomes 45.
    /// FreshLoaderCrankAndShovel runs before the flag is raised, so that call only moves the
    /// rotations if easing was already under way; Update continues from the next frame. A crank
    /// value above 0.9 switches the loader's snow clearer on, and anything else switches it off.
    /// </summary>
    public void freshCrankAndShovelDirection()
    {
        float crankChangeValue = crankSlider.value * 100;
        float shovelChangeValue = shovelSlider.value * 100;
        crankSliderTargetValue = (int)crankChangeValue;
        shovelSliderTargetValue = (int)shovelChangeValue;
        FreshLoaderCrankAndShovel();
        freshloaderSliderValue = true;
        if (crankSlider.value>0.9)
        CarParkGameRule.single.loaderSnowClearer.ToggleClearer(true);
        else
            CarParkGameRule.single.loaderSnowClearer.ToggleClearer(false);
    }

    [ContextMenu("FreshLoaderCrankAndShovel")]
    void FreshLoaderCrankAndShovel()
    {
        if (freshloaderSliderValue)
        {
            crankSliderCurrentValue = Mathf.MoveTowards(crankSliderCurrentValue, crankSliderTargetValue, crankSliderMoveSpeed *Time.deltaTime);
            shovelSliderCurrentValue = Mathf.MoveTowards(shovelSliderCurrentValue, shovelSliderTargetValue, shovelSliderMoveSpeed *Time.deltaTime);
            
            InitRotations();
            rotations[0].SetPercentValue((int)crankSliderCurrentValue);
            rotations[1].SetPercentValue((int)shovelSliderCurrentValue);
            rotations[2].SetPercentValue((int)shovelSliderCurrentValue);
            if (crankSliderCurrentValue.FloatEqule(crankSliderTargetValue) && shovelSliderCurrentValue.FloatEqule(shovelSliderTargetValue))
            {
                freshloaderSliderValue = false;
            }
        }
    }

    [ContextMenu("InitRotations")]
    void InitRotations()
    {
        if (rotations.Length == 0)
        {
            rotations = gameRule.userLoader.GetComponentsInChildren<RotationItem>();
        }
    }

    #endregion

    #region change vehicle
    public UnityEngine.Events.UnityEvent changeVehicleToTruckEvent = new UnityEngine.Events.UnityEvent();
    
    public UnityEngine.Events.UnityEvent changeVehicleToLoaderEvent = new UnityEngine.Events.UnityEvent();
    
    /// <summary>
    /// Releases every control button after the event, so no touch axis stays held across the
    /// vehicle switch.
    /// </summary>
    public void ChangeVehicle(bool truckFlag)
    {
        if (truckFlag)
        {
            if (changeVehicleToTruckEvent != null)
                changeVehicleToTruckEvent.Invoke();
        }
        else
        {
            if (changeVehicleToLoaderEvent != null)
                changeVehicleToLoaderEvent.Invoke();
        }

        FreshControlState();
    }

    /// <summary>
    /// Calling OnPointerUp with no event data on each AxisTouchButton releases its axis. The
    /// buttons, inactive ones included, are collected from controlRoots only when the array is
    /// empty.
    /// </summary>
    public void FreshControlState()
    {
        if (controlButtons.Length == 0)
        {
            controlButtons = controlRoots.gameObject.GetComponentsInChildren<UnityStandardAssets.CrossPlatformInput.AxisTouchButton>(true);
        }
        for (int i = 0; i < controlButtons.Length; i++)
        {
            controlButtons[i].OnPointerUp(null);
        }
    }

    /// <summary>
    /// The single-argument form always forces the change, whatever the previous state.
    /// </summary>
    public void ToggleLoaderSliderControl(bool flag)
    {
        ToggleLoaderSliderControl(flag, true);
    }

    /// <summary>
    /// Snaps the current values straight to the new targets, so the rotations jump instead of
    /// easing.
    /// </summary>
    public void InitLoaderSlider()
    {
        freshCrankAndShovelDirection();
        crankSliderCurrentValue = crankSliderTargetValue;
        shovelSliderCurrentValue = shovelSliderTargetValue;
        FreshLoaderCrankAndShovel();
    }

    /// <summary>
    /// Without ignorePreState, nothing happens unless flag equals the current state. When showing,
    /// targets, current values and sliders are all read back from the loader's rotations, so the
    /// sliders start where the loader actually is. When hiding, hideLoaderSliderControl fires. The
    /// masks are then scaled to one or zero.
    /// </summary>
    public void ToggleLoaderSliderControl(bool flag, bool ignorePreState)
    {
        if (currentSliderControlState == flag || ignorePreState)
        {
            currentSliderControlState = flag;

            InitRotations();

            if (flag)
            {
                float newCrankPercent = rotations[0].GetCurrentValuePercent();
                float newShovelPercent = rotations[1].GetCurrentValuePercent();

                crankSliderCurrentValue = crankSliderTargetValue = newCrankPercent;
                shovelSliderCurrentValue = shovelSliderTargetValue = newShovelPercent;

                crankSlider.value = newCrankPercent / 100f;
                shovelSlider.value = newShovelPercent / 100f;
            }
            else
            {
                if (hideLoaderSliderControl != null)
                    hideLoaderSliderControl.Invoke();
            }

            if (flag)
            {
                crankSliderMask.transform.localScale = new Vector3(1, 1, 1);
                shovelSliderMask.transform.localScale = new Vector3(1, 1, 1);
            }
            if (!flag)
            {
                crankSliderMask.transform.localScale = new Vector3(0, 0, 0);
                shovelSliderMask.transform.localScale = new Vector3(0, 0, 0);
            }
        }
    }

    public void ToggleControlRoot(bool flag)
    {
        if (controlRoots != null)
            controlRoots.SetActive(flag);
    }
    #endregion

    /// <summary>
    /// Matched by name in OnTriggerTipEvent; several entries may share a name.
    /// </summary>
    public List<TipEvent> tipEvents = new List<TipEvent>();


    /// <summary>
    /// Filled by FreshControlState when empty.
    /// </summary>
    public UnityStandardAssets.CrossPlatformInput.AxisTouchButton[] controlButtons;

    public Text rewardText;
    public GetRewardAnim rewardAnim;

    /// <summary>
    /// Invokes every tip event whose name matches, not just the first.
    /// </summary>
    public void OnTriggerTipEvent(string eventName)
    {
        for (int i = 0; i < tipEvents.Count; i++)
        {
            if (tipEvents[i].eventName == eventName)
            {
                tipEvents[i].Invoke();
            }
        }
    }

    /// <summary>
    /// The label and animation start immediately, but the money is added only after the animation's
    /// duration.
    /// </summary>
    public void ShowCashReward(int reward)
    {


        rewardText.text = "+" + reward;
        rewardAnim.PlayAnim();
        DOVirtual.DelayedCall(rewardAnim.animTime, () =>
        {
            Main.Sington().GetUserData().money += reward;
        });

    }

    public Text rewardOilText;
    public GetRewardAnim rewardOilAnim;

    /// <summary>
    /// Same pattern as ShowCashReward: the oil percentage is added through OilAdder once the
    /// animation time has passed.
    /// </summary>
    public void ShowOilReward(int percent)
    {
        rewardOilText.text = "+" + percent + "%";
        rewardOilAnim.PlayAnim();
        DOVirtual.DelayedCall(rewardOilAnim.animTime, () =>
        {
            OilAdder.GetSington().AddOilPercent(percent);
        });
    }

    public Image bg;
    public List<Sprite> sprites;
    /// <summary>
    /// Picks the background from the saved scene name, with scene1 to scene4 mapping to sprites 0
    /// to 3; any other name leaves the current sprite.
    /// </summary>
    public void ChangeUI()
    {
        switch (Main.Sington().GetUserData().nowScene)
        {
            case "scene1": bg.sprite = sprites[0];
                break;
            case "scene2": bg.sprite = sprites[1];
                break;
            case "scene3": bg.sprite = sprites[2];
                break;
            case "scene4": bg.sprite = sprites[3];
                break;
        }
    }
}
