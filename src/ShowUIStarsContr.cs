/*
 * Drives a level's star timer UI. On start it reads the level's time limit, shows the three-star
 * threshold as mm:ss, and begins a coroutine that checks carParkGameRule.time once a second. When
 * the clock drops below a star threshold, that star's tween plays once and the text moves on to
 * the next threshold down.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using milaTor.Widget;
using DarkTonic.MasterAudio;

public class ShowUIStarsContr : MonoBehaviour 
{
    public CarParkGameRule carParkGameRule;
    public RectTransform startPoint;
    public RectTransform endPoint;

    public float totalTime;
    public Image[] Stars;
    public Image timeFillImage;
    public Text StarText;

    public ImageSlot _StarText;

    public bool _enable = true;
    // 星星有没有闪烁过
    public bool[] showStarFlag = new bool[] { true, true, true };
    
    public void Start()
    {
        // FreshStar divides by totalTime, so the level's Time must not be zero.
        totalTime = Main.Sington().GetNowLevelData(carParkGameRule.level).Time;
        StarText.text = Main.Sington().GetNowLevelData(carParkGameRule.level).g3st.ToString();
        _FreashTime(Main.Sington().GetNowLevelData(carParkGameRule.level).g3st, StarText);
        StartCoroutine("DOUpdate");
    }

    [ContextMenu(" FreshStar()")]
    public void FreshStar()
    {
        // Each star sits at threshold/totalTime of the span between the start and end points,
        // measured from x 0. For example, g3st 90 with a 120 s limit across a 400 span gives x
        // 300.
        float val3st = Main.Sington().GetNowLevelData(carParkGameRule.level).g3st / totalTime * (startPoint.anchoredPosition.x-endPoint.anchoredPosition.x);
        float val2st = Main.Sington().GetNowLevelData(carParkGameRule.level).g2st / totalTime * (startPoint.anchoredPosition.x - endPoint.anchoredPosition.x);
        float val1st = Main.Sington().GetNowLevelData(carParkGameRule.level).g1st / totalTime * (startPoint.anchoredPosition.x - endPoint.anchoredPosition.x);
        Stars[0].rectTransform.anchoredPosition = new Vector3(val1st, Stars[0].rectTransform.anchoredPosition.y);
        Stars[1].rectTransform.anchoredPosition = new Vector3(val2st, Stars[1].rectTransform.anchoredPosition.y);
        Stars[2].rectTransform.anchoredPosition = new Vector3(val3st, Stars[2].rectTransform.anchoredPosition.y);
    }

    IEnumerator DOUpdate()
    {
        // Each pass runs FreshTime at once, waits a second, then starts a fresh coroutine instead
        // of looping.
        FreshTime();
        yield return new WaitForSeconds(1);
        StartCoroutine("DOUpdate");
    }

    public void FreshTime()
    {
        // 显示闪烁星星
        if (carParkGameRule.time < Main.Sington().GetNowLevelData(carParkGameRule.level).g3st && showStarFlag[2])
        {
            // The checks run from the highest star to the lowest, so more than one can fire in a
            // single pass; each flag is cleared once its tween has played.
            _FreashTime(Main.Sington().GetNowLevelData(carParkGameRule.level).g2st, StarText);
            UITween.ShowTween("ShowStar3", true);
            showStarFlag[2] = false;
        }
        if (carParkGameRule.time < Main.Sington().GetNowLevelData(carParkGameRule.level).g2st && showStarFlag[1])
        {
            _FreashTime(Main.Sington().GetNowLevelData(carParkGameRule.level).g1st, StarText);
            UITween.ShowTween("ShowStar2", true);
            showStarFlag[1] = false;
        }
        if (carParkGameRule.time < Main.Sington().GetNowLevelData(carParkGameRule.level).g1st && showStarFlag[0])
        {
            UITween.ShowTween("ShowStar1", true);
            showStarFlag[0] = false;
        }
    }

    void _FreashTime(float time, Text text)
    {
        // Splits seconds into minutes and whole seconds; for example, 95.7 gives 1 and 35 and is
        // shown as 01:35.
        int min = (int)(time / 60);
        int sec = (int)(time - min * 60);
        text.text = min.ToString("00") + ":" + sec.ToString("00");
    }

}
