// Stand-in for the MoPub Android plug-in: one banner ad, created, hidden, shown and destroyed, kept as state.
using UnityEngine;

public enum MoPubAdPlacement { TopCenter, BottomCenter }

public static class MoPubAndroid {
	/// <summary>Whether a banner has been created and not destroyed since.</summary>
	public static bool hasBanner { get; private set; }
	public static string bannerAdUnitId { get; private set; }
	public static MoPubAdPlacement bannerPlacement { get; private set; }
	public static bool isBannerHidden { get; private set; }

	/// <summary>Whether a banner is on screen.</summary>
	public static bool isBannerShown { get { return hasBanner && !isBannerHidden; } }

	public static void createBanner (string adUnitId, MoPubAdPlacement placement) {
		if (hasBanner) Debug.Log("MoPub: banner " + bannerAdUnitId + " replaced");
		hasBanner = true;
		bannerAdUnitId = adUnitId;
		bannerPlacement = placement;
		isBannerHidden = false;
		Debug.Log("MoPub: banner " + adUnitId + " created at " + placement);
	}

	public static void hideBanner (bool shouldHide) {
		if (!hasBanner) {
			Debug.Log("MoPub: no banner to " + (shouldHide ? "hide" : "show"));
			return;
		}
		isBannerHidden = shouldHide;
		Debug.Log("MoPub: banner " + (shouldHide ? "hidden" : "shown"));
	}

	public static void destroyBanner () {
		if (!hasBanner) {
			Debug.Log("MoPub: no banner to destroy");
			return;
		}
		hasBanner = false;
		isBannerHidden = false;
		Debug.Log("MoPub: banner " + bannerAdUnitId + " destroyed");
	}
}

/// <summary>The component of the MoPubManager prefab.</summary>
public class MoPubManager : MonoBehaviour {
}
