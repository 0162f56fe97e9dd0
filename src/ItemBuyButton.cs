/*
 * Drives one shop tile for a wheel, paint or front-board item. LoadData draws the tile as locked
 * or unlocked. OnClick either applies an unlocked item by posting ChangeColor, ChangeWheel or
 * ChangeBoard, or opens a purchase prompt. The prompt calls back BuyYes to pay with cash, or
 * SuccedWatchADs to unlock without paying. Both mark the data unlocked, redraw the tile, apply the
 * item and play the "Buy" sound.
 */
using UnityEngine;
using UnityEngine.UI;
using GameDataEditor;
using DG.Tweening;
using DarkTonic.MasterAudio;


public class ItemBuyButton : MonoBehaviour {
    public enum ItemType
    {
        wheel,
        paint,
        board,
    }
	public Image paintColor;
	public Image button;
	public Image carlock;
	public Text needmoney;
    public ItemType type;
	public GDEItemData data;
	// Use this for initialization
	void Start () {
	
	}
	

	public void LoadData(GDEItemData ndata)
	{
		data=ndata;
		if(data.isunlcok)
		{
			SetUnLock();
		}else
		{
			SetLock();
		}
	
	}
	public void OnClick()
	{
        MasterAudio.PlaySound("Menu_Click01");
        if (data.isunlcok)
        {
			//装载此数据
			ChangeData();
        }else
		{
			//询问是否购买，购买后返回
			if(type==ItemType.paint)
			{
                InfoWindowsCtrl.AddInfo(this.gameObject, "Do you wanna unlock this PAINT?", "BuyYes", false, string.Empty, true, data.money, "SuccedWatchADs");
			}
			if(type==ItemType.wheel)
			{
                InfoWindowsCtrl.AddInfo(this.gameObject, "Do you wanna unlock this TYRE?", "BuyYes", false, string.Empty, true, data.money, "SuccedWatchADs");
			}
			if(type==ItemType.board)
			{
                InfoWindowsCtrl.AddInfo(this.gameObject, "Do you wanna unlock this breast board?", "BuyYes", false, string.Empty, true, data.money, "SuccedWatchADs");
			}


		}
	}
    void SuccedWatchADs()
    {
        data.isunlcok = true;
        SetUnLock();
        ChangeData();
        MasterAudio.PlaySound("Buy");
    }
	void ChangeData()
	{
		//装载此数据
		if(type==ItemType.paint)
		{
			NotificationCenter.DefaultCenter.PostNotification(this,"ChangeColor");
		}
		if(type==ItemType.wheel)
		{
			//装载车轮
			NotificationCenter.DefaultCenter.PostNotification(this,"ChangeWheel");
		}
		if(type==ItemType.board)
		{
			//装载前挡
			NotificationCenter.DefaultCenter.PostNotification(this,"ChangeBoard");
		}
	}
	void BuyYes()
	{
		// A balance equal to the price is enough: with 300 cash and a price of 300, the purchase
		// goes through and leaves 0. Otherwise a second prompt offers GoShop.
		if(Main.Sington().GetUserData().money >= data.money)
		{
			Main.Sington().GetUserData().money-=data.money;
			data.isunlcok=true;
			SetUnLock();
			ChangeData();
            MasterAudio.PlaySound("Buy");
        }else
        {
            //提示余额不足，是否跳转到购买钱
            InfoWindowsCtrl.AddInfo(this.gameObject, "Not enough cash!\nDo you wanna buy some?", "GoShop", false, string.Empty, false, 0, string.Empty);
        }
	}
	void GoShop()
	{
		//进入商店
		ChangeScene.StartChange("Shop");
	}
	void SetLock () {
		// Multiplying a color also halves its alpha, so every branch resets alpha to 1; paint (1,
		// 0.4, 0.2, 1) becomes (0.5, 0.2, 0.1, 1).
		Color color=data.paintcolor*0.5f;
        if (type == ItemType.paint)
        {
            color.a = 1.0f;
            paintColor.color = color;
        }
		if(type==ItemType.wheel)
		{
			color=Color.white*0.5f;
			color.a=1.0f;
			paintColor.color=color;
			paintColor.sprite=Resources.Load<Sprite>("Icon/"+data.icon);
		}
        if (type == ItemType.board)
        {
            color = Color.white * 0.5f;
            color.a = 1.0f;
            paintColor.color = color;
            paintColor.SetNativeSize();
        }
        // Locked tiles also dim the button background, show the lock and print the price.
        color = Color.white * 0.5f;
		color.a=1.0f;
		button.color=color;
		carlock.gameObject.SetActive(true);
		needmoney.text=""+data.money;
	}
	void SetUnLock () {
		// Paint keeps its own color. Wheel and board override it with white because their sprite
		// carries the look, and a board shows the "Icon/Installed" sprite at native size.
		paintColor.color=data.paintcolor;
		if(type==ItemType.wheel)
		{
			paintColor.sprite=Resources.Load<Sprite>("Icon/"+data.icon);
			paintColor.color=Color.white;
		}
        if (type == ItemType.board)
        {
            paintColor.sprite = Resources.Load<Sprite>("Icon/Installed");
            paintColor.SetNativeSize();
            paintColor.color = Color.white;
        }
        button.color = Color.white;
		carlock.gameObject.SetActive(false);
		
	}
}
