// Stand-in for the plug-ins' prefab files under Resources/PluginsPrefabs: each an object with the
// plug-in's manager or listener component.
using System;
using UnityEngine;

public static class PluginPrefabs {
	public static void Register () {
		Add("MoPubManager", typeof(MoPubManager));
		Add("ChartboostManager", typeof(ChartboostSDK.Chartboost));
		Add("AdsEventListener", typeof(AdvertisementsEventListener));
		Add("GameCenterEventListener", typeof(LeaderboardsAndAchievementsEventListner));
		Add("GameCenterManager", null);
		Add("InAppsEventListener", typeof(GoogleIABManager));
	}

	static void Add (string name, Type component) {
		Host.RegisterPrefab(GP8Strings.RESOURCE_PATH_FOR_PLUGINS_PREFABS + name, () => {
			GameObject go = new GameObject(name);
			if (component != null) go.AddComponent(component);
			return go;
		});
	}
}
