using UnityEngine;

/// <summary>
/// Loads the plug-in prefabs that the service singletons create as their children. Each name is
/// looked up under GP8Strings.RESOURCE_PATH_FOR_PLUGINS_PREFABS, and a missing prefab gives null.
/// </summary>
public class GP8ResourceUtility {

	public static Object AdsMediatorPrefab()
	{
		return Resources.Load(GP8Strings.RESOURCE_PATH_FOR_PLUGINS_PREFABS + GP8Strings.RESOURCE_NAME_FOR_ADS_MEDIATOR);
	}

	public static Object ChartboostManagerPrefab()
	{
		return Resources.Load(GP8Strings.RESOURCE_PATH_FOR_PLUGINS_PREFABS + GP8Strings.RESOURCE_NAME_FOR_CHARTBOOST_MANAGER);
	}

	public static Object AdsEventListenerPrefab()
	{
		return Resources.Load(GP8Strings.RESOURCE_PATH_FOR_PLUGINS_PREFABS + GP8Strings.RESOURCE_NAME_FOR_ADS_EVENTLISTENER);
	}

	public static Object LeaderboardsAndAchievementsEventListenerPrefab()
	{
		return Resources.Load(GP8Strings.RESOURCE_PATH_FOR_PLUGINS_PREFABS + GP8Strings.RESOURCE_NAME_FOR_LEADERBOARDSANDACHIEVEMENTS_EVENTLISTENER);
	}

	public static Object LeaderboardsAndAchievementsManagerPrefab()
	{
		return Resources.Load(GP8Strings.RESOURCE_PATH_FOR_PLUGINS_PREFABS + GP8Strings.RESOURCE_NAME_FOR_LEADERBOARDSANDACHIEVEMENTS_MANAGER);
	}

	public static Object InAppsEventListenerPrefab()
	{
		return Resources.Load(GP8Strings.RESOURCE_PATH_FOR_PLUGINS_PREFABS + GP8Strings.RESOURCE_NAME_FOR_INAPPS_EVENTLISTENER);
	}
}
