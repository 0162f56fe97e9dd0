/*
 * Shop panel that hides the "CoinAdder" tween while shown and restores it on hide, with both
 * handlers registered in Awake.
 */
using UnityEngine;
using milaTor;
using milaTor.Widget;
using UnityEngine.Events;
using DG.Tweening;
using UnityEngine.UI;

public class ShopW : Widget
{
	// Use this for initialization
	protected override void Awake ()
    {
        OnShow.AddListener(OnShopShow);
        OnHide.AddListener(OnShopHide);
    }

    public void Start()
    {

    }

    void OnDestroy ()
    {
        DestroyWidget ();
	}

    public void OnShopShow()
    {
        UITween.HideTween("CoinAdder");

        CheckScene();
    }

    public void OnShopHide()
    {
        UITween.ShowTween("CoinAdder");
    }

    public void CheckScene()
    {
        // Application.loadedLevelName is the active scene's name, so "Shopmove" plays only inside
        // the "ingame" scene.
        if (Application.loadedLevelName == "ingame")
        {
            UITween.ShowTween("Shopmove");
        }
    }

}
