// Stand-ins for the ad, billing, analytics and rate-prompt services: no ad is ready and no purchase is paid unless a test sets it.
using System;
using UnityEngine;

/// <summary>The ads and billing facade.</summary>
public class SDKManager
{
	public enum InterstitialAdsType { InterstitialAd }

	/// <summary>Set only by tests: a reward ad is loaded (watching it uses it up).</summary>
	public static bool RewardAdReady;
	/// <summary>Set only by tests: the store charges purchases.</summary>
	public static bool PurchasesPay;

	static readonly SDKManager instance = new SDKManager();

	public bool isAdmobInterstitialOpen;

	public static SDKManager Instance()
	{
		return instance;
	}

	public bool IsRewardAdReady()
	{
		return RewardAdReady;
	}

	public void WatchRewardAd(SDKComponent caller)
	{
		if (!RewardAdReady)
		{
			Debug.Log("No reward ad is ready");
			return;
		}
		RewardAdReady = false;
		caller.OnRewardAdCompleted();
	}

	public void BillItem(SDKComponent caller, string productId)
	{
		if (!PurchasesPay)
		{
			Debug.Log("Purchase of " + productId + " not paid");
			return;
		}
		caller.BuySucceeded();
	}

	public void ShowInterstitialAds(InterstitialAdsType type)
	{
		// No interstitial is shown.
	}
}

/// <summary>The object SDKManager calls back on a paid purchase or a finished reward ad.</summary>
public class SDKComponent : MonoBehaviour
{
	public virtual void BuySucceeded()
	{
	}

	public virtual void OnRewardAdCompleted()
	{
	}
}

public class AnalyticsEvent : MonoBehaviour
{
	public static void LogEvent(string eventName)
	{
		Debug.Log("Analytics: " + eventName);
	}

	public static void LogItemClickEvent(string item)
	{
		Debug.Log("Analytics click: " + item);
	}

	public static void LogItemShowEvent(string item)
	{
		Debug.Log("Analytics show: " + item);
	}

	public static void LogItemSuccessEvent(string item, string payType)
	{
		Debug.Log("Analytics success: " + item + " (" + payType + ")");
	}

	public static void LogUnlockItemClickEvent(string item, string payType)
	{
		Debug.Log("Analytics unlock click: " + item + " (" + payType + ")");
	}
}

/// <summary>The rate-the-game prompt after a won level: none is shown, so it ends at once.</summary>
public class RatemeLevelHandler
{
	static readonly RatemeLevelHandler instance = new RatemeLevelHandler();

	public static RatemeLevelHandler GetInstance()
	{
		return instance;
	}

	public void CompleteLevel(string levelId, Action onDone)
	{
		Debug.Log("Rate prompt for level " + levelId);
		onDone();
	}
}
