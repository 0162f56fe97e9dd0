using UnityEngine;

/// <summary>
/// Shop coin reward with a cooldown. After three rewards, watching is locked until LastReTime
/// passes.
/// </summary>
public class ShopWacthAd : SDKComponent {
    
    public int coinCount=1000;

    public bool nowAdState = false;
    public bool wait = false;
    public double lastTime=0;
    public UnityEngine.UI.Text text;
	// Use this for initialization
	void Start () {
        nowAdState = SDKManager.Instance().IsRewardAdReady();
        

        // CanWatch defaults to 1. When it is 0, LastReTime has already been written by
        // OnRewardAdCompleted.
        if (PlayerPrefs.GetInt("CanWatch",1) == 1)
        {
            if (nowAdState)
            {
                milaTor.Widget.UITween.SetTweenTarget("WatchAd");
                milaTor.Widget.UITween.SetTweenHide("NoAdToWatch");
                milaTor.Widget.UITween.SetTweenHide("Wait");
            }
            else
            {
                milaTor.Widget.UITween.SetTweenHide("WatchAd");
                milaTor.Widget.UITween.SetTweenTarget("NoAdToWatch");
                milaTor.Widget.UITween.SetTweenHide("Wait");
            }
        }
        else
        {       
        lastTime = double.Parse(PlayerPrefs.GetString("LastReTime"));
            wait = true;

            milaTor.Widget.UITween.SetTweenHide("WatchAd");
            milaTor.Widget.UITween.SetTweenHide("NoAdToWatch");
            milaTor.Widget.UITween.SetTweenTarget("Wait");
        }
    }
	
	// Update is called once per frame
	void Update () {
        // nowAdState only goes from false to true here. A finished reward sets it back to false.
        if (!nowAdState)
        {
            if (SDKManager.Instance().IsRewardAdReady())
            {
                nowAdState = true;
                if (!wait)
                {
                    milaTor.Widget.UITween.SetTweenTarget("WatchAd");
                    milaTor.Widget.UITween.SetTweenHide("NoAdToWatch");
                    milaTor.Widget.UITween.SetTweenHide("Wait");
                }
            }
        }
        if (wait)
        {
            // Seconds left, counted as seconds since year 1 (DateTime ticks / 1e7), the same scale
            // LastReTime is stored in, so a wait runs on across New Year.
            var secondsLeft = this.lastTime - System.DateTime.Now.Ticks / 1e7;

            // This shows whole minutes, rounded up: 540 s left shows 9, and 30 s shows 1.
            int waitTime = (int)Mathf.Ceil((float)secondsLeft / 60);
            text.text = "" + waitTime;

            if (secondsLeft <= 0)
            {
                wait = false;
                PlayerPrefs.SetInt("CanWatch", 1);

                if (nowAdState)
                {
                    milaTor.Widget.UITween.SetTweenTarget("WatchAd");
                    milaTor.Widget.UITween.SetTweenHide("NoAdToWatch");
                    milaTor.Widget.UITween.SetTweenHide("Wait");
                }
                else
                {
                    milaTor.Widget.UITween.SetTweenHide("WatchAd");
                    milaTor.Widget.UITween.SetTweenTarget("NoAdToWatch");
                    milaTor.Widget.UITween.SetTweenHide("Wait");
                }
            }
        }
        
    }


    public void OnWatchVideo()
    {
        SDKManager.Instance().WatchRewardAd(this);
    }

    public override void OnRewardAdCompleted()
    {
        GoogleAnalyticsV4.instance.LogEvent("Watch Free Coin Ad", "Coin Count :"+this.coinCount+" --> Time : "+Time.time, "money", 0);
        Debug.Log(name + "OnRewardAdCompleted -> Add Coin Count :" + this.coinCount);
        this.ChangeCoin(this.coinCount);
        // The deadline is 600 s (10 minutes) after this reward.
        PlayerPrefs.SetString("LastReTime", (System.DateTime.Now.Ticks / 1e7 + 600d).ToString());
        PlayerPrefs.SetInt("CanWatchTimes", PlayerPrefs.GetInt("CanWatchTimes", 0) + 1);
        // The third reward locks watching and resets the count.
        if(PlayerPrefs.GetInt("CanWatchTimes",0)>=3){
            PlayerPrefs.SetInt("CanWatch", 0);
            PlayerPrefs.SetInt("CanWatchTimes", 0);
            wait = true;
        }else{
            wait = false;
        }

        nowAdState = false;
        this.lastTime = double.Parse(PlayerPrefs.GetString("LastReTime"));


        // The Wait panel shows after every reward. When wait is false, Update swaps it out as soon
        // as the next ad is ready.
        milaTor.Widget.UITween.SetTweenHide("WatchAd");
        milaTor.Widget.UITween.SetTweenHide("NoAdToWatch");
        milaTor.Widget.UITween.SetTweenTarget("Wait");
    }

    public void ChangeCoin(int count)
    {
        Main.Sington().GetUserData().money += count;
    }
}
