// Stand-in for the Google Analytics v3 Unity plug-in: records screens, events and timings and prints them.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public List<string> screens = new List<string>();
	public List<string> events = new List<string>();
	public List<string> timings = new List<string>();

	public void LogScreen(string title)
	{
		screens.Add(title);
		Console.WriteLine("[Analytics] screen " + title);
	}

	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
	{
		// Nothing is sent to Google Analytics: the four values are only joined with "|" into one
		// recorded string.
		string e = eventCategory + "|" + eventAction + "|" + eventLabel + "|" + value;
		events.Add(e);
		Console.WriteLine("[Analytics] event " + e);
	}

	public void LogTiming(string timingCategory, long timingInterval, string timingName, string timingLabel)
	{
		string t = timingCategory + "|" + timingInterval + "|" + timingName + "|" + timingLabel;
		timings.Add(t);
		Console.WriteLine("[Analytics] timing " + t);
	}
}
