/*
 * Describes one garage state's button, panel tween and button tween, and ChangeToState switches a
 * whole list of these to one target state. It sorts each entry's items into show and hide lists
 * and sets the chosen flag on all buttons. It then either tweens the panels or sets them
 * instantly, depending on the target entry's withoutTween.
 */
using UnityEngine;
using System.Collections.Generic;
using DarkTonic.MasterAudio;
using milaTor.Widget;
using System;

[System.Serializable]
public class CustomTypeConfig
{
    public GarageState customType;

    public ThreeStateButton customButton;

    public bool withoutTween;

    public bool ignorePreState;//无论上一个状态有没有被关闭

    public string customPanelTweenId;//界面
    public string customButtonTweenId;//状态按钮

    public string changeDataSoundEffect;
    public string refreshDataMessage;
    public string refreshTempDataMessage;

    /// <summary>
    /// The flags come from the entry matching the target; if several match, the last one wins, and
    /// if none match both stay false. Example with entries A, B and C and target B: B's button is
    /// chosen and A's and C's are not. B's panel tween is shown while A's and C's are hidden, and
    /// the button tweens of A and C are shown. B's own button tween goes into neither list.
    /// </summary>
    public static void ChangeToState(List<CustomTypeConfig> customTypes, GarageState targetCustomType)
    {
        bool withoutTweenFlag = false;
        bool ignorePreStateFlag = false;


        List<ThreeStateButton> buttonsToShow = new List<ThreeStateButton>();
        List<ThreeStateButton> buttonsToHide = new List<ThreeStateButton>();

        List<string> tweenIDsToShow = new List<string>();
        List<string> tweenIDsToHide = new List<string>();

        for (int i = 0; i < customTypes.Count; i++)
        {
            bool isTarget = customTypes[i].customType == targetCustomType;
            if (isTarget)
            {
                withoutTweenFlag = customTypes[i].withoutTween;
                ignorePreStateFlag = customTypes[i].ignorePreState;

            }


            if (customTypes[i].customButton != null)
                AddToList(ref buttonsToShow, ref buttonsToHide, isTarget, customTypes[i].customButton);

            if (!string.IsNullOrEmpty(customTypes[i].customPanelTweenId))
                AddToList(ref tweenIDsToShow, ref tweenIDsToHide, isTarget, customTypes[i].customPanelTweenId);

            // Passing !isTarget, which is true here, puts every non-target button tween into the
            // show list.
            if (!isTarget && !string.IsNullOrEmpty(customTypes[i].customButtonTweenId))
                AddToList(ref tweenIDsToShow, ref tweenIDsToHide, !isTarget, customTypes[i].customButtonTweenId);

        }
        ThreeStateButton.SetChoosed(buttonsToShow, true);
        ThreeStateButton.SetChoosed(buttonsToHide, false);

        if (!withoutTweenFlag)
        {
            UITween.ShowTween(tweenIDsToShow, ignorePreStateFlag);
            UITween.HideTween(tweenIDsToHide, ignorePreStateFlag);
        }
        else
        {
            UITween.SetTweenTarget(tweenIDsToShow);
            UITween.SetTweenHide(tweenIDsToHide);
        }
    }

    /// <summary>
    /// Adds a comma after every item, so a and b give "a,b,"; an empty list gives an empty string.
    /// </summary>
    public static string GetString(List<string> list)
    {
        string result = string.Empty;
        for (int i = 0; i < list.Count; i++)
        {
            result += list[i] + ",";
        }
        return result;
    }

    public static void AddToList<T>(ref List<T> showList, ref List<T> hideList, bool toShow, T item)
    {
        List<T> targetList = toShow ? showList : hideList;
        targetList.Add(item);
    }

    /// <summary>
    /// Returns the first entry with the matching state, or null when none matches.
    /// </summary>
    public static CustomTypeConfig GetCustomConfig(List<CustomTypeConfig> customTypes, GarageState targetCustomType)
    {
        for (int i = 0; i < customTypes.Count; i++)
        {
            bool isTarget = customTypes[i].customType == targetCustomType;
            if (isTarget)
            {
                return customTypes[i];
            }
        }
        return null;
    }
}
