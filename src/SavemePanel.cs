using UnityEngine;

/// <summary>
/// The offer after a failure: pay 4000 coins or watch a reward ad to keep what the round has
/// gained and try again; declining opens the fail panel.
/// </summary>
public class SavemePanel : SDKComponent
{
    public const int price = 4000;

    public bool HasAd
    {
        get { return SDKManager.Instance().IsRewardAdReady(); }
    }

    public void ShowPanel()
    {
        TimeManager.scale = 0;
        gameObject.SetActive(true);
    }

    public void OnPay()
    {
        if (Main.PayMoeny(price, true, false))
            SaveMe();
    }

    public void OnWatchAd()
    {
        SDKManager.Instance().WatchRewardAd(this);
    }

    public override void OnRewardAdCompleted()
    {
        SaveMe();
    }

    public void OnDecline()
    {
        gameObject.SetActive(false);
        CarParkGameRule.single.ShowFailUI();
    }

    /// <summary>
    /// The round goes on from where it failed: a full time limit again, the crash view lifted and
    /// the followed vehicle (or, after a time-out, the vehicles as they were) under control.
    /// </summary>
    void SaveMe()
    {
        gameObject.SetActive(false);
        CarParkGameRule rule = CarParkGameRule.single;
        rule.isFail = false;
        if (rule.isInLevelMode)
            rule.time = Main.Sington().GetNowLevelData(rule.level).Time;
        if (!rule.userCar.canControl && !rule.userLoader.canControl)
        {
            rule.userCar.GetComponent<Rigidbody>().centerOfMass = Vector3.zero;
            rule.userLoader.GetComponent<Rigidbody>().centerOfMass = Vector3.zero;
            if (rule.followCamera.target != null && rule.followCamera.target.parent == rule.userCar.transform)
                rule.ChangeToTruck();
            else
                rule.ChangeToLoader();
        }
        rule.ChangeToNoraml();
        TimeManager.scale = 1;
    }
}
