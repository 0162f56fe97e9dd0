using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A stat bar of the garage (upgrade level, speed, handling): the bar fills value out of fullValue;
/// maxBar, where set, marks how far upgrades can take it.
/// </summary>
public class PropertyDisplayer : MonoBehaviour
{
    public Image bar;
    public Image maxBar;
    public Text valueText;
    public int fullValue = 1;

    public static void SetFullValue(List<PropertyDisplayer> list, int full)
    {
        for (int i = 0; i < list.Count; i++)
        {
            list[i].fullValue = full;
        }
    }

    public static void Fill(List<PropertyDisplayer> list, int value)
    {
        Fill(list, value, value);
    }

    public static void Fill(List<PropertyDisplayer> list, float value, float max)
    {
        for (int i = 0; i < list.Count; i++)
        {
            list[i].bar.fillAmount = Mathf.Clamp(value / list[i].fullValue, 0f, 1f);
            if (list[i].maxBar != null)
            {
                list[i].maxBar.fillAmount = Mathf.Clamp(max / list[i].fullValue, 0f, 1f);
            }
            if (list[i].valueText != null)
            {
                list[i].valueText.text = value.ToString();
            }
        }
    }
}
