/*
 * Drives a result screen's optional extra-reward panel. DetectShowCondition checks the rewarded-ad
 * state and then shows either both the normal and boosted sides or only the left one. ShowInfo
 * fills in both sides' figures, and Show plays the tweens, finishing on its own when the boost is
 * unavailable. Call DetectShowCondition before Show, because Show reads the availability flag it
 * sets; all timed actions use DOVirtual delayed calls.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using System.Collections.Generic;
using milaTor.Widget;

public class AdditionResultReward : MonoBehaviour
{
    bool isAvaliableNow;

    public bool onlyAvalibleInAdReady = true;
    public float noAavaliableAutoFinishInDelay = 1;
    public bool showRewardNumberAnim;
    public int additionMulti = 1;
    public string leftTweenId;
    public string rightTweenId;

    public UITweenList tweenList;

    public List<GameObject> hideInNoAvaliableItems = new List<GameObject>();

    public int targetReward;
    public RewardResponses additionRewardResponse;
    System.Action finishCallback;
    public List<ResultInfoDetail> normalInfoDetail = new List<ResultInfoDetail>();
    public List<ResultInfoDetail> additionRewardInfoDetail = new List<ResultInfoDetail>();
    public ResultInfoDetail normalTotalInfoDetail;
    public ResultInfoDetail additionRewardTotalInfoDetail;

    public void ShowInfo(ResultInfoDetailType infoType, int countValue, int ratioValue)
    {
        // Without the number animation, the boosted side shows base plus bonus, e.g. additionMulti
        // 2 displays a factor of 3; with the animation on it shows factor 1.
        int finalAdditionMulti = showRewardNumberAnim ? 1 : additionMulti + 1 ;

        if(infoType == ResultInfoDetailType.TotalReward)
        {
            normalTotalInfoDetail.ShowInfo(countValue, ratioValue, 1);
            additionRewardTotalInfoDetail.ShowInfo(countValue, ratioValue, finalAdditionMulti);
            if(!showRewardNumberAnim)
            {
                // Stored for GetAdditionReward: count 5, ratio 10 and additionMulti 2 give 100,
                // while the boosted side displays factor 3.
                targetReward = countValue * ratioValue * additionMulti;
            }
        }
        else
        {
            ResultInfoDetail.ShowInfo(normalInfoDetail, infoType, countValue, ratioValue, 1);
            ResultInfoDetail.ShowInfo(additionRewardInfoDetail, infoType, countValue, ratioValue, finalAdditionMulti);
        }
       

    }

    public void Show(System.Action callback)
    {
        finishCallback = callback;
        float finishDelayTime = tweenList.ShowTweens();
        if(!isAvaliableNow)
        {
            Finish(finishDelayTime + noAavaliableAutoFinishInDelay);
        }
    }

    public void DetectShowCondition()
    {
        isAvaliableNow = (!onlyAvalibleInAdReady || SDKManager.Instance().IsRewardAdReady());
        if(isAvaliableNow) {
            ShowBothSide();
        }
        else {
            // Unavailable: only the left side is shown, set at once with no tween and no delay.
            ShowSingleSide(true, true, 0.0f);
        }
        UnlockTypePanel.ToggleOjectActive(hideInNoAvaliableItems, isAvaliableNow);
    }

    public void ShowBothSide() {
        UITween.SetTweenShow(new string[] { leftTweenId, rightTweenId });
    }

    public void ShowLeftSide(float delayTime)
    {
        ShowSingleSide(true,false, delayTime);
    }

    public void ShowRightSide(float delayTime)
    {
        ShowSingleSide(false,false, delayTime);
    }

    public void ShowSingleSide(bool isLeft,bool withoutTween, float delayTime)
    {
        // The trailing true is DOTween's ignoreTimeScale, so the delay still elapses when the time
        // scale is zero.
        DOVirtual.DelayedCall(delayTime, () => 
        {
            // The two sides always receive opposite states; the last argument is true for the side
            // being turned off, and for both sides when withoutTween is set.
            UITween.ToggleToState(leftTweenId, isLeft, isLeft, !isLeft || withoutTween);
            UITween.ToggleToState(rightTweenId, !isLeft, !isLeft, isLeft || withoutTween);
        }, true);
    }


    public void GetAdditionReward(float delayTime)
    {
        if(!showRewardNumberAnim)
        {
            DOVirtual.DelayedCall(delayTime, () =>
            {
                // Pays the amount ShowInfo stored, which stays 0 if no TotalReward info was shown.
                additionRewardResponse.CoinReward(targetReward);
            }, true);
        }
        else
        {
            DOVirtual.DelayedCall(delayTime, () =>
            {
                // With the animation on, the multiplier is passed instead of a coin amount.
                additionRewardResponse.CoinReward_AdditionMulti(additionMulti);
            }, true);
        }
       
    }

    public void Finish(float delayTime)
    {

        Debug.Log(typeof(AdditionResultReward).Name + " : " + gameObject.name + " Finish With Delay :" + delayTime, gameObject);

        DOVirtual.DelayedCall(delayTime, () =>
        {
            if (finishCallback != null)
            {
                finishCallback();
            }
        }, true);
    }
}
