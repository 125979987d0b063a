using GoogleMobileAds.Api;
using ChartboostSDK;
using UnityEngine.Advertisements;

/// <summary>
/// Shows the game's ads. It lives across scenes; the first AdMob interstitial is asked for as soon as
/// it is made, so that one can be ready when the loading scene shows it.
/// </summary>
public class ShowAds {

	static ShowAds instance;

	public static ShowAds Instance {
		get {
			if (instance == null)
				instance = new ShowAds ();
			return instance;
		}
	}

	// AdMob's own test unit for interstitials; the game's real unit is not in the repository.
	const string admobInterstitialId = "ca-app-pub-3940256099942544/1033173712";

	InterstitialAd interstitial;

	ShowAds () {
		InitializeAdmobInterstitial ();
	}

	public void InitializeAdmobInterstitial () {
		interstitial = new InterstitialAd (admobInterstitialId);
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	// Shows nothing when no interstitial has loaded since the last one was shown.
	public void ShowAdmobInterstitial () {
		if (interstitial.IsLoaded ())
			interstitial.Show ();
	}

	public void ShowUnityAd () {
		Advertisement.Show ();
	}

	public void ShowChartboost () {
		Chartboost.showInterstitial (CBLocation.Default);
	}
}
