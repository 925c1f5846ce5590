/*
 * Runs once as the splash scene's coroutine. It keeps the screen awake, waits about 2.7 seconds in
 * two steps, and on a first launch writes default sound, progress, upgrade and ship keys to
 * PlayerPrefs before loading the main menu scene asynchronously. Later launches load the same
 * scene without writing anything.
 */
using UnityEngine;
using System.Collections;

public class GP8SplashScene : MonoBehaviour 
{

	
		public GP8SplashScene ()
		{}
		
		IEnumerator Start ()
		{
		Debug.Log ("start");
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	
		yield return new WaitForSeconds (0.3F);
		yield return new WaitForSeconds (2.4F);
		if (PlayerPrefsUtility.IsAppLoadingForTheFirstTime ()) {

						PlayerPrefsUtility.SetMusicOptionOnOff (1);
						PlayerPrefsUtility.SetSFXOptionOnOff (1);

			
						// Objective progress is seeded twice, once through the utility call and
						// once under a literal key written directly. That literal key, space
						// included, must stay spelled exactly as whatever reads it expects.
						PlayerPrefsUtility.SetIsObjectiveLocked (0, 0, 0, 0);
						PlayerPrefs.SetInt("galaxy0Mission0Objective0is locked", 0);
			
			
						// Writes twelve upgrade keys, three per ship, with ships numbered 0 to 3.
						// The unlock keys below are numbered 1 to 4 instead.
						PlayerPrefs.SetInt ("Ship0Thruster", 0);
						PlayerPrefs.SetInt ("Ship0Shield", 0);
						PlayerPrefs.SetInt ("Ship0Ammo", 0);
						PlayerPrefs.SetInt ("Ship1Thruster", 0);
						PlayerPrefs.SetInt ("Ship1Shield", 0);
						PlayerPrefs.SetInt ("Ship1Ammo", 0);
						PlayerPrefs.SetInt ("Ship2Thruster", 0);
						PlayerPrefs.SetInt ("Ship2Shield", 0);
						PlayerPrefs.SetInt ("Ship2Ammo", 0);
						PlayerPrefs.SetInt ("Ship3Thruster", 0);
						PlayerPrefs.SetInt ("Ship3Shield", 0);
						PlayerPrefs.SetInt ("Ship3Ammo", 0);
						PlayerPrefs.SetInt ("IsAdsRemoved", 0);
						PlayerPrefs.SetInt ("TotalKills", 0);
            

           

						PlayerPrefs.SetInt (GP8Strings.PREF_CURRENT_SHIP_NUMBER, 0);
            
						// Only the first ship key starts at 1; the other three start at 0.
						PlayerPrefs.SetInt (GP8Strings.PREF_SHIP_1, 1);
						PlayerPrefs.SetInt (GP8Strings.PREF_SHIP_2, 0);
						PlayerPrefs.SetInt (GP8Strings.PREF_SHIP_3, 0);
						PlayerPrefs.SetInt (GP8Strings.PREF_SHIP_4, 0);
            
			
						Application.LoadLevelAsync (GP8Strings.RESOURCE_LEVEL_NAME_FOR_MAIN_SCENE);
			
				} else {
						Application.LoadLevelAsync (GP8Strings.RESOURCE_LEVEL_NAME_FOR_MAIN_SCENE);
				}
			
		}

}
