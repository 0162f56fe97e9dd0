/*
 * Shows a reward tip as a timed chain. Start waits itemAnimDelay and calls PlayAnim, which starts
 * the UI animation and waits infoShowDuration. PlayItemAnim then plays the item animations and
 * waits itemAnimDuration, and PlayItemAnimFinish pops the top widget and runs backAction. With the
 * defaults that is 0.5 + 4 + 2 = 6.5 seconds from Start to close. The first-purchase variant
 * grants its reward both on hide and at the end of the chain, with a flag so the grant happens
 * once.
 */
using milaTor;
using milaTor.Widget;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Events;

public class FirstPurchaseTipW : ItemsTipW
{
    /// <summary>
    /// Set on the first GetReward call, so whichever of OnHide or the finish step comes second
    /// grants nothing.
    /// </summary>
    private bool hasGetReward = false;

    public int coinNumber = 100000;
    public GameDataEditor.GDEUnlockTypeDataKeys rewardItemUnlockType = GameDataEditor.GDEUnlockTypeDataKeys.Gift;

    public bool removeAd = true;

    protected override void Start ()
    {
        // Hooked to OnHide so the reward is still granted if the tip is hidden before the item
        // animation finishes.
        OnHide.AddListener(GetReward);
        base.Start();
    }

    protected override void PlayItemAnimFinish()
    {
        // The reward is granted before base pops the widget and invokes backAction.
        GetReward();
        base.PlayItemAnimFinish();
    }

    public void GetReward()
    {
        if (hasGetReward)
        {
            return;
        }
        hasGetReward = true;

        if (coinNumber > 0)
        {
            Main.EarnMoney(coinNumber, true, false);
        }

        // The enum's default value means no unlock reward. Any other type unlocks every car whose
        // unlock type UnlockTypeAvailable accepts for it.
        if (rewardItemUnlockType != default(GameDataEditor.GDEUnlockTypeDataKeys))
        {
            List<GameDataEditor.GDECarData> targetList = null;
            // Uses the garage's live car list when a garage exists, otherwise the full car data
            // list.
            if (Garage.instanse != null)
            {
                targetList = Garage.instanse.cars;
            }
            else
            {
                targetList = GDEDataExtensions.GetDataList<GameDataEditor.GDECarData>();
            }

            for (int i = 0; i < targetList.Count; i++)
            {
                if (UnlockTypePanel.UnlockTypeAvailable(targetList[i].unLockItem.unlockType, rewardItemUnlockType))
                {
                    targetList[i].isunlcok = true;
                }
            }
        }

        if (TopBarW.instance != null)
        {
            TopBarW.instance.SetAllUnchoosed();
        }

        NotificationCenter.DefaultCenter.PostNotification(this, "FreashPage");
        NotificationCenter.DefaultCenter.PostNotification(this, "PurchaseRewardEvent");
    }
}

public class ItemsTipW : Widget
{
    public Image[] icons;
    public string hideItemTweenName = "Congratulation";

    public UiAnimation uiAnimation;
    public GetRewardAnim[] anims;
    public GameObject[] particl;
    public UnityAction backAction;
    public Text infoText;
    public float infoShowDuration = 4f;
    public float itemAnimDelay = 0.5f;

    public float itemAnimDuration = 2;

    protected override void Awake()
    {

    }

    protected virtual void Start()
    {
        DOVirtual.DelayedCall(itemAnimDelay, PlayAnim);
    }


    void OnDestroy()
    {
        DestroyWidget();
    }

    /// <summary>
    /// targetIcons must not outnumber icons. Entries in icons past targetIcons.Length keep their
    /// current sprites.
    /// </summary>
    public void SetIcons(bool setNativeSize, params Sprite[] targetIcons)
    {
        for (int i = 0; i < targetIcons.Length; i++)
        {
            icons[i].sprite = targetIcons[i];
            if (setNativeSize)
            {
                icons[i].SetNativeSize();
            }
        }
    }

    /// <summary>
    /// Empty text or a null action keeps the existing value instead of clearing it.
    /// </summary>
    public void SetText(string _descri, UnityAction _backAction = null)
    {
        if (!string.IsNullOrEmpty(_descri))
        {
            infoText.text = _descri;
        }

        if (_backAction != null)
        {
            backAction = _backAction;
        }
    }

    [ContextMenu("PlayAnim")]
    public void PlayAnim()
    {
        if (uiAnimation != null)
        {
            uiAnimation.StartPlay();
        }


        DOVirtual.DelayedCall(infoShowDuration, () =>
        {
            PlayItemAnim();
        });
    }

    protected virtual void PlayItemAnim()
    {
        // Null entries in anims or particl are logged and skipped, so one missing slot does not
        // stop the rest.
        for (int i = 0; i < anims.Length; i++)
        {
            if (anims[i] != null)
            {
                anims[i].PlayAnim();
                anims[i].gameObject.SetActive(false);
            }
            else
            {
                Debug.LogError(gameObject.name + " hase Null Amis At " + i, gameObject);
            }
        }

        for (int i = 0; i < particl.Length; i++)
        {
            if (particl[i] != null)
            {
                particl[i].SetActive(false);
            }
            else
            {
                Debug.LogError(gameObject.name + " hase Null particl At " + i, gameObject);
            }
        }

        if (!string.IsNullOrEmpty(hideItemTweenName))
        {
            UITween.HideTween(hideItemTweenName);
        }

        DOVirtual.DelayedCall(itemAnimDuration, () =>
        {
            PlayItemAnimFinish();
        });
    }

    protected virtual void PlayItemAnimFinish()
    {
        // Closed first, so a tip that backAction pushes stays on top.
        CloseTip();

        if (backAction != null)
        {
            backAction.Invoke();
        }
    }

    public void CloseTip()
    {
        wSingleton<WidgetManager>.Instance.Pop();
    }



}

public class LevelSelectW : Widget
{
    // Use this for initialization
    protected override void Awake()
    {
    }

    void Start()
    {
  
    }

    void OnDestroy()
    {
        DestroyWidget();
    }
}
