using System;
using UnityEngine;
using UnityEngine.UI;

public class RewardWatchAdButton : SDKComponent
{
    public bool adStateFlag;
    public Text adStateAvailableText;
    public Text adStateNoAvailableText;
    public Image adStateImage;
    public Sprite availableSprite;
    public Sprite noAvailableSprite;
    public Action availableAction;
    public Action noAvailableAction;
    public Action finishWatchAdAction;
    public Action<RewardWatchAdButton> availableActionButton;
    public Action<RewardWatchAdButton> noAvailableActionButton;
    public Action<RewardWatchAdButton> finishWatchAdActionButton;

    public bool preAdStateFalg=true;
    public bool showNoVailableAdDialog = true;
    public bool setna = true;

    /// <summary>
    /// This draws whatever adStateFlag holds. Update corrects it once readiness is polled.
    /// </summary>
    void Awake(){
        SetAdState();
    }

    // Update is called once per frame
    void Update()
    {
        // Readiness is polled every frame, but the UI is redrawn only when it changes.
        adStateFlag = SDKManager.Instance().IsRewardAdReady();
        if (preAdStateFalg != adStateFlag)
        {
            SetAdState();
        }
    }

    [ContextMenu("SetAdState")]
    public void SetAdState(){
         if (adStateNoAvailableText != null)
            {
                adStateNoAvailableText.gameObject.SetActive(!adStateFlag);
            }

            if (adStateAvailableText != null)
            {
                adStateAvailableText.gameObject.SetActive(adStateFlag);
            }
            if (adStateImage != null)
            {
                if (adStateFlag)
                {
                    adStateImage.sprite = availableSprite;
                }
                else
                {
                    adStateImage.sprite = noAvailableSprite;
                }
                if(setna){
                    // This resizes the image to the new sprite's pixel size.
                    adStateImage.SetNativeSize();
                }
            }
            preAdStateFalg = adStateFlag;
    }

    public void OnClickWatchVideo()
    {
        // Both callback forms run. The button does not start an ad itself, so an available
        // callback has to.
        if (adStateFlag)
        {
            if (availableAction != null)
            {
                availableAction();
            }
            if (availableActionButton != null)
            {
                availableActionButton(this);
            }

        }
        else
        {
            if (noAvailableAction != null)
            {
                noAvailableAction();
            }
            if (noAvailableActionButton != null)
            {
                noAvailableActionButton(this);
            }
            // This set to false lets callers handle an unavailable ad silently.
            if(this.showNoVailableAdDialog){
                OnClickNoAvailableVideo ();
            }
        }
    }

    public  void OnClickNoAvailableVideo()
    {
        InfoWindowsCtrl.AddInfo(this.gameObject,"Please check your internet connection", string.Empty, true, string.Empty, false);
    }

    /// <summary>
    /// SDKComponent callback after a finished reward ad. It runs both finish callbacks.
    /// </summary>
    public override void OnRewardAdCompleted()
    {

        if (finishWatchAdAction != null)
        {
            finishWatchAdAction();
        }
        if (finishWatchAdActionButton != null)
        {
            finishWatchAdActionButton(this);
        }

    }
}
