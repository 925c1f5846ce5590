/*
 * On Awake, looks up the shared instance of four service managers through SingletonBase and keeps
 * each one in a private field.
 */
using UnityEngine;
using ELROTRA;

public class ScenesBase : MonoBehaviour
{
    GP8SingletonAdvertisementManager advertManager;
    GP8SingletonAnalyticsManager analyticsManager;
    GP8SingletonInAppStoreKitManager inAppStoreKitManager;
    GP8SingletonLeaderboardsAndAchievements leaderboardsAndAchievementsManager;
    
    public void Awake()
    {
        // Awake runs before Start, so these references are set before any Start in the loaded
        // scene runs.
        advertManager = SingletonBase<GP8SingletonAdvertisementManager>.Instance;
        analyticsManager = SingletonBase<GP8SingletonAnalyticsManager>.Instance;
        inAppStoreKitManager = SingletonBase<GP8SingletonInAppStoreKitManager>.Instance;
        leaderboardsAndAchievementsManager = SingletonBase<GP8SingletonLeaderboardsAndAchievements>.Instance;
    }
}
