// Stand-in for the Chartboost SDK for Unity: interstitial caching and showing at named locations; it finds no ad.
using System;
using UnityEngine;

namespace ChartboostSDK {

	public enum CBImpressionError { InternetUnavailable, NoAdFound }

	public sealed class CBLocation {
		readonly string name;

		CBLocation (string name) { this.name = name; }

		public static CBLocation locationFromName (string name) { return new CBLocation(name); }

		public static bool operator == (CBLocation a, CBLocation b) {
			if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return ReferenceEquals(a, b);
			return a.name == b.name;
		}

		public static bool operator != (CBLocation a, CBLocation b) { return !(a == b); }

		public override bool Equals (object o) { return o is CBLocation && this == (CBLocation)o; }

		public override int GetHashCode () { return name == null ? 0 : name.GetHashCode(); }

		public override string ToString () { return name; }
	}

	/// <summary>The component of the ChartboostManager prefab.</summary>
	public class Chartboost : MonoBehaviour {
		public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;
		public static event Action<CBLocation> didCacheInterstitial;
		public static event Action<CBLocation> didCloseInterstitial;

		public static void cacheInterstitial (CBLocation location) {
			Debug.Log("Chartboost: cache interstitial at " + location);
			// Unlike the Chartboost SDK, which loads an ad in the background and raises
			// didCacheInterstitial when it arrives, this stub raises didFailToLoadInterstitial at
			// once, inside the call, so didCacheInterstitial and didCloseInterstitial are never
			// raised.
			FailToLoad(location);
		}

		public static void showInterstitial (CBLocation location) {
			Debug.Log("Chartboost: show interstitial at " + location);
			FailToLoad(location);
		}

		static void FailToLoad (CBLocation location) {
			CBImpressionError error = Application.internetReachability == NetworkReachability.NotReachable
				? CBImpressionError.InternetUnavailable : CBImpressionError.NoAdFound;
			Debug.Log("Chartboost: no interstitial at " + location + " (" + error + ")");
			if (didFailToLoadInterstitial != null) didFailToLoadInterstitial(location, error);
		}
	}
}
