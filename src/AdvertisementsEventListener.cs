/*
 * Handles ad callbacks. Chartboost interstitial events are subscribed only while the component is
 * enabled. When an interstitial for the "Result" location fails to load and ads are not marked
 * removed, it falls back to GP8UtilityAdvertisement.FullScreenAd. Every other callback here only
 * writes a log line.
 */
using UnityEngine;
using ChartboostSDK;

public class AdvertisementsEventListener : MonoBehaviour {

	void OnEnable () {
			Chartboost.didFailToLoadInterstitial += didFailToLoadInterstitialEvent;
			Chartboost.didCacheInterstitial += didCacheInterstitialEvent;
			Chartboost.didCloseInterstitial += didCloseInterstitialEvent;
	}

	/// <summary>
	/// Removing exactly the handlers added in OnEnable keeps the static Chartboost events from
	/// holding a disabled or destroyed component; each enable adds one handler.
	/// </summary>
	void OnDisable () {
			Chartboost.didFailToLoadInterstitial -= didFailToLoadInterstitialEvent;
			Chartboost.didCacheInterstitial -= didCacheInterstitialEvent;
			Chartboost.didCloseInterstitial -= didCloseInterstitialEvent;
	}

	void didFailToLoadInterstitialEvent(CBLocation location, CBImpressionError error) {
			Debug.Log( "didFailToLoadInterstitialEvent: " + location );
		// PlayerPrefs.GetInt returns 0 for a missing key, so the fallback also runs before any
		// ad-removal value was ever saved.
		if(location == CBLocation.locationFromName("Result") && PlayerPrefs.GetInt("IsAdsRemoved") == 0)
		{
			GP8UtilityAdvertisement.FullScreenAd();
		}
	}

	void didCacheInterstitialEvent(CBLocation location) {
			Debug.Log( "didCacheInterstitialEvent: " + location );
	}

	void didCloseInterstitialEvent(CBLocation location) {
			Debug.Log( "didCloseInterstitialEvent: " + location );
	}	



	public void AdDidReceive (string revMobAdType)
	{
			Debug.Log ("RevMob Ad did receive.");
	}

	public void AdDidFail (string revMobAdType)
	{
			Debug.Log ("RevMob Ad did fail.");
	}

	public void AdDisplayed (string revMobAdType)
	{
			Debug.Log ("RevMob Ad displayed.");
	}

	public void UserClickedInTheAd (string revMobAdType)
	{
			Debug.Log ("RevMob Ad clicked.");
	}

	public void UserClosedTheAd (string revMobAdType)
	{
			Debug.Log ("RevMob Ad closed.");
	}

	///MobFox Callbacks!!////
	public void adViewDidFailToLoadAdEvent()
	{
			Debug.Log("adViewDidFailToLoadAdEvent");
	}

	void adViewDidLoadAdEvent()
	{
			Debug.Log("adViewDidLoadAdEvent");
	}

	//AppsFire Banner Callbacks////
	public  void InstallDidReceive (string message)
	{
			Debug.Log(message);
	}
	
	public  void InstallDidFail (string message)
	{
			Debug.Log(message);
	}

}
