using System;
using UnityEngine;

/// <summary>
/// The daily bonus state: the first garage entry of each day and the day's ad reward.
/// </summary>
public static class DailyBonusControl
{
    public static event Action OnGetReward;

    static string Today
    {
        get { return DateTime.Now.ToString("yyyyMMdd"); }
    }

    /// <summary>
    /// Whether today's ad reward has been taken.
    /// </summary>
    public static bool HasGotAdsReward()
    {
        return PlayerPrefs.GetInt("DailyAdsReward" + Today, 0) == 1;
    }

    /// <summary>
    /// True on the first call of each day, false after it.
    /// </summary>
    public static bool TodayIsFirstEnterGame()
    {
        if (PlayerPrefs.GetString("LastEnterDay") == Today)
        {
            return false;
        }
        PlayerPrefs.SetString("LastEnterDay", Today);
        return true;
    }
}
