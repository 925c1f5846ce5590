/*
 * Starts an analytics session when the singleton wakes, ends it when the app pauses and starts it
 * again on resume, passing false instead of true as the third argument.
 */
using UnityEngine;

namespace ELROTRA
{
	//This class is a instance of Generic ThreadSafe Singleton Pattern
	public class GP8SingletonAnalyticsManager : SingletonBase<GP8SingletonAnalyticsManager>{
	private GP8SingletonAnalyticsManager(){
		
	}
		void Awake () {
			FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY", false, true);
		}

	    public void OnApplicationPause (bool paused) {
	        if (paused) {
	            FlurryAndroid.onEndSession();
	        } else {
	            FlurryAndroid.onStartSession("YOUR_FLURRY_API_KEY", false, false);
	        }
	    }	
	}
}
