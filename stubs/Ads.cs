// Stand-ins for the ad SDKs that ShowAds calls: Unity Ads (UnityEngine.Advertisements), AdMob
// (GoogleMobileAds.Api) and Chartboost (ChartboostSDK). They show nothing and reach no ad service:
// each writes what was asked of it to the log. An AdMob interstitial is loaded once asked for, until shown.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Show() { Player.Log("Unity ad shown"); }
	}
}

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdFailedToLoadEventArgs : System.EventArgs { }

	public class CustomNativeEventArgs : System.EventArgs { }

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) { Player.Log("AdMob interstitial requested for " + adUnitId); loaded = true; }

		public bool IsLoaded() { return loaded; }

		public void Show() { Player.Log("AdMob interstitial shown"); loaded = false; }
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string location;

		CBLocation(string location) { this.location = location; }

		public override string ToString() { return location; }
	}

	public static class Chartboost
	{
		public static void showInterstitial(CBLocation location) { Player.Log("Chartboost interstitial shown at " + location); }
	}
}
