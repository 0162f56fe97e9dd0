// Stand-in for the Google Analytics plugin: events are logged to the console.
using UnityEngine;

public class GoogleAnalyticsV4
{
	public static readonly GoogleAnalyticsV4 instance = new GoogleAnalyticsV4();

	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
	{
		Debug.Log("GA event: " + eventCategory + " / " + eventAction + " / " + eventLabel + " / " + value);
	}
}
