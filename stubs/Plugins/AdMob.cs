// Stand-in for the AdMob interstitial plug-in: an interstitial requested, then shown once.
using UnityEngine;

public static class AdMobManager {
	/// <summary>Whether an interstitial has been requested and not shown since.</summary>
	public static bool isInterstitialLoaded { get; private set; }

	public static void RequestInterstitial () {
		Debug.Log("AdMob: interstitial requested");
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			Debug.Log("AdMob: interstitial failed to load, no connection");
			return;
		}
		isInterstitialLoaded = true;
	}

	public static void ShowInterstitial () {
		if (!isInterstitialLoaded) {
			Debug.Log("AdMob: no interstitial loaded to show");
			return;
		}
		isInterstitialLoaded = false;
		Debug.Log("AdMob: interstitial shown");
	}
}
