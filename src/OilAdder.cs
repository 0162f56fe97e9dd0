using UnityEngine;

/// <summary>
/// The vehicles' fuel, in percent of a full tank.
/// </summary>
public class OilAdder
{
    static OilAdder sington;
    public float oilPercent = 100f;

    public static OilAdder GetSington()
    {
        if (sington == null)
            sington = new OilAdder();
        return sington;
    }

    /// <summary>
    /// Adds fuel by a percentage of a full tank; 100 fills it.
    /// </summary>
    public void AddOilPercent(int percent)
    {
        oilPercent = Mathf.Min(100f, oilPercent + percent);
    }
}
