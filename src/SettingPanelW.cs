/*
 * Settings panel that shows dailyPoint on each enable when GarageUnlockCheck reports the daily
 * item should show, and toggles the "HousedHide" tween.
 */
using UnityEngine;
using milaTor;
using milaTor.Widget;

public class SettingPanelW : Widget
{
    public void ShowHoused()
    {
        UITween.HideTween("HousedHide");
    }

    public void HideHoused()
    {
        UITween.ShowTween("HousedHide");
    }

    public GameObject dailyPoint;

    // Use this for initialization
    protected override void Awake()
    {
    }

    void OnDestroy()
    {
        DestroyWidget();
    }

    public void OnEnable()
    {
        dailyPoint.SetActive(GarageUnlockCheck.CheckDailyShow());
    }
}
