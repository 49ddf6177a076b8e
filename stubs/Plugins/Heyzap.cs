// Stand-in for the Heyzap ads SDK: Fetch makes an ad ready; Show reports it shown (and completed) at once.
using System;

namespace Heyzap
{
	// One ad kind's state: whether an ad is ready and who listens.
	class AdSlot
	{
		string kind;
		bool ready;
		Action<string, string> listener;

		public AdSlot(string kind) { this.kind = kind; }

		public void SetDisplayListener(Action<string, string> l) { listener = l; }

		public void Fetch()
		{
			// The real SDK fetches over the network and reports the result later; this stub is
			// ready at once and calls the listener inside Fetch.
			ready = true;
			Notify("available");
		}

		public bool IsAvailable() { return ready; }

		public void Show(bool incentivized)
		{
			if (!ready) { Notify("failed"); return; }
			ready = false;
			Console.WriteLine("[Heyzap] " + kind + " ad shown");
			Notify("show");
			if (incentivized) Notify("incentivized_result_complete");
			Notify("hide");
		}

		void Notify(string state) { if (listener != null) listener(state, "default"); }
	}

	public static class HZIncentivizedAd
	{
		static AdSlot slot = new AdSlot("incentivized");
		public static void Fetch() { slot.Fetch(); }
		public static bool IsAvailable() { return slot.IsAvailable(); }
		public static void Show() { slot.Show(true); }
		public delegate void AdDisplayListener(string state, string tag);
		public static void SetDisplayListener(AdDisplayListener listener) { slot.SetDisplayListener(listener == null ? null : listener.Invoke); }
	}

	public static class HZVideoAd
	{
		static AdSlot slot = new AdSlot("video");
		public static void Fetch() { slot.Fetch(); }
		public static bool IsAvailable() { return slot.IsAvailable(); }
		public static void Show() { slot.Show(false); }
		public delegate void AdDisplayListener(string state, string tag);
		public static void SetDisplayListener(AdDisplayListener listener) { slot.SetDisplayListener(listener == null ? null : listener.Invoke); }
	}

	public static class HZInterstitialAd
	{
		static AdSlot slot = new AdSlot("interstitial");
		public static void Fetch() { slot.Fetch(); }
		public static bool IsAvailable() { return slot.IsAvailable(); }
		public static void Show() { slot.Show(false); }
		public delegate void AdDisplayListener(string state, string tag);
		public static void SetDisplayListener(AdDisplayListener listener) { slot.SetDisplayListener(listener == null ? null : listener.Invoke); }
	}

	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		public static string publisherId;
		public static bool started;

		public static void Start(string publisherId, int flags)
		{
			HeyzapAds.publisherId = publisherId;
			started = true;
		}

		public static void ShowMediationTestSuite() { Console.WriteLine("[Heyzap] mediation test suite"); }
	}

	public class HZBannerShowOptions
	{
		public const string POSITION_TOP = "top";
		public const string POSITION_BOTTOM = "bottom";
		public string Position = POSITION_BOTTOM;
	}

	public static class HZBannerAd
	{
		public static bool shown;
		public static bool destroyed;
		public static string position;

		public static void ShowWithOptions(HZBannerShowOptions options)
		{
			// Nothing is displayed; only these flags record the call.
			shown = true;
			destroyed = false;
			position = options.Position;
		}

		public static void Hide() { shown = false; }

		public static void Destroy() { shown = false; destroyed = true; }
	}
}
