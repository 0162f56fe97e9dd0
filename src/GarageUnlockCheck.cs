/// <summary>
/// Checks behind the garage's red-dot markers.
/// </summary>
public class GarageUnlockCheck
{
	/// <summary>
	/// The daily marker shows while today's ad reward is not taken, as the top bar's daily light.
	/// </summary>
	public static bool CheckDailyShow()
	{
		return !DailyBonusControl.HasGotAdsReward();
	}
}
