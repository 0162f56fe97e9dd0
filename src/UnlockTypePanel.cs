using System.Collections.Generic;
using GameDataEditor;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Price and unlock panel: offers an unlock item's price by its unlock type (coin, gold, dollar, ad
/// or a pair of them), takes the payment the player picks, sells the item and calls back.
/// </summary>
public class UnlockTypePanel : SDKComponent
{
    public Text coinText;
    public Text goldText;
    public Text usdText;
    public GameObject coinButton;
    public GameObject goldButton;
    public GameObject dollarButton;
    public GameObject adButton;

    GDEUnLockItemData item;
    System.Action onSuccess;
    System.Action afterUnlock;
    bool available;
    string analyticsName;

    /// <summary>
    /// Owned records offer no price.
    /// </summary>
    public void SetUnlockData<T>(T data, System.Action onSuccess, System.Action afterUnlock = null) where T : IGDEPropertyUnLockItem, IGDEPropertyIsunlcok
    {
        SetUnlockType(data.unLockItem, onSuccess, !data.isunlcok, afterUnlock);
    }

    /// <summary>
    /// A pair type such as CoinAndDollar offers both payments; a sold-out item or available false
    /// offers none.
    /// </summary>
    public void SetUnlockType(GDEUnLockItemData item, System.Action onSuccess, bool available = true, System.Action afterUnlock = null)
    {
        this.item = item;
        this.onSuccess = onSuccess;
        this.afterUnlock = afterUnlock;
        this.available = available && Main.CheckUnlockItemsAvailable(item);
        string type = item.unlockType.Key;
        ToggleOjectActive(coinButton, this.available && type.Contains("Coin"));
        ToggleOjectActive(goldButton, this.available && type.Contains("Gold"));
        ToggleOjectActive(dollarButton, this.available && (type.Contains("Dollar") || type == "SpecialOffer"));
        ToggleOjectActive(adButton, this.available && type.Contains("WatchAd"));
        SetText(coinText, item.coin.ToString());
        SetText(goldText, item.gold.ToString());
        SetText(usdText, GetUsdPriceString(item.usd));
    }

    public void SetUnlockAnalyticsAction(string name)
    {
        analyticsName = name;
    }

    public void OnCoinClick()
    {
        PayWithMoney(false);
    }

    public void OnGoldClick()
    {
        PayWithMoney(true);
    }

    void PayWithMoney(bool isGoldMoney)
    {
        if (!available)
        {
            return;
        }
        if (!Main.CheckEnoughtMoney(item, isGoldMoney))
        {
            Debug.Log(item.Key + " --> not enough " + (isGoldMoney ? "gold" : "coins"));
            return;
        }
        Main.PayMoeny(item, true, isGoldMoney);
        Unlock(isGoldMoney ? "ByGold" : "ByCoin");
    }

    public void OnDollarClick()
    {
        if (available)
        {
            SDKManager.Instance().BillItem(this, item.purchaseId);
        }
    }

    public override void BuySucceeded()
    {
        Unlock("ByDollar");
    }

    public void OnWatchAdClick()
    {
        if (!available)
        {
            return;
        }
        if (SDKManager.Instance().IsRewardAdReady())
        {
            SDKManager.Instance().WatchRewardAd(this);
        }
        else
        {
            Debug.Log("No reward ad ready");
        }
    }

    public override void OnRewardAdCompleted()
    {
        Unlock("ByWatchAd");
    }

    void Unlock(string payType)
    {
        // The success callback may set the panel up again, so the after-unlock action is taken first.
        var after = afterUnlock;
        Main.SellUnlockItems(item);
        if (!string.IsNullOrEmpty(analyticsName))
        {
            AnalyticsEvent.LogItemSuccessEvent(analyticsName, payType);
        }
        if (onSuccess != null)
        {
            onSuccess();
        }
        if (after != null)
        {
            after();
        }
    }

    static void SetText(Text text, string value)
    {
        if (text != null)
        {
            text.text = value;
        }
    }

    public static void ToggleOjectActive(GameObject obj, bool flag)
    {
        ModeSelectUISetter.ToggleOjectActive(obj, flag);
    }

    public static void ToggleOjectActive(List<GameObject> list, bool flag)
    {
        ModeSelectUISetter.ToggleOjectActive(list, flag);
    }

    public static Sprite GetIcon(string path)
    {
        return Resources.Load<Sprite>(path);
    }

    public static Sprite GetIcon(GDESceneDataData data)
    {
        return GetIcon(data.icon);
    }

    public static string GetUsdPriceString(string usd)
    {
        return "$" + usd;
    }

    /// <summary>
    /// True when the record's key is the enum's name; None matches nothing.
    /// </summary>
    public static bool UnlockTypeAvailable(GDEUnlockTypeData type, GDEUnlockTypeDataKeys key)
    {
        return key != GDEUnlockTypeDataKeys.None && type.Key == key.ToString();
    }
}
