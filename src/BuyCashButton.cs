/*
 * A shop entry that shows one purchase's icon, coin amount and USD price and starts a billing
 * request through SDKManager when clicked. On success it credits the coins and passes the
 * purchase's unlock item to Main.SellUnlockItems.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using GameDataEditor;

public class BuyCashButton : SDKComponent
{
    public GDEShopData _data;

    public bool removeAd;
    public Image icon;
    public Text coinText;
    public Text priceText;

    public GameObject hotFlag;

	// Use this for initialization
	void Start ()
    {
        
	}
   public void ClickBuy(){

		SDKManager.Instance().BillItem(this, _data.unLockItem.purchaseId);

	}

    public override void BuySucceeded()
    {
        Main.EarnMoney(_data.unLockItem.coin, true, false);
        Main.SellUnlockItems(_data.unLockItem);
        if (removeAd)
        {

        }

    }

    public void FillInfo(GDEShopData target)
    {
        this._data = target;
        this.FillInfo();
    }

    void FillInfo()
    {
        gameObject.name = _data.Key;

        string spritePath = _data.icon;

        // With no shop icon set, the unlock item's first-purchase icon is used instead; the path
        // is loaded from Resources.
        if(string.IsNullOrEmpty(spritePath)) {
            spritePath = _data.unLockItem.firstPurchaseIcon;
        }

        icon.sprite = Resources.Load<Sprite>(spritePath);
        coinText.text = _data.unLockItem.coin.ToString();
        priceText.text = UnlockTypePanel.GetUsdPriceString(_data.unLockItem.usd);

        // The hot flag object is optional.
        if(hotFlag != null) {
            hotFlag.SetActive(_data.hotFlag);
        }

    }
}
