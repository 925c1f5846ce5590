// Stand-in for the Unity project's build settings: the game's layers, the scenes in the build and
// the prefabs under Resources.
using UnityEngine;

public static class Game {
	/// <summary>
	/// XP needed for each level, as the designer set them on every ExperienceXP.
	/// </summary>
	public static readonly int[] XpThresholds = { 0, 300, 800, 1500, 2500, 4000, 6000, 8500, 11500, 15000, 19000, 24000, 30000, 37000, 45000 };

	static bool registered;

	public static void Register () {
		if (registered) return;
		registered = true;
		Host.RegisterLayer("UI-Gameplay", 8);
		Host.RegisterLayer("PauseMenu", 9);
		Host.RegisterLayer("popup", 10);
		PluginPrefabs.Register();
		Host.RegisterScene("SplashScreen", SplashScene.Build);
		Host.RegisterScene("MainMenu", MainMenuScene.Build);
		Host.RegisterScene("Loading", LoadingScene.Build);
		Host.RegisterScene("LevelsMap", LevelsMapScene.Build);
		Host.RegisterScene("PowerUps", PowerUpsScene.Build);
		Host.RegisterScene("Communication", CommunicationScene.Build);
		GameplayPrefabs.Register();
		Host.RegisterScene("Gameplay", GameplayScene.BuildGameplay);
		Host.RegisterScene("SurvivalMode", GameplayScene.BuildSurvivalMode);
		Host.RegisterScene("Training", GameplayScene.BuildTraining);
		Host.RegisterScene("Store", StoreScene.Build);
		Host.RegisterScene("Hanger", HangerScene.Build);
		Host.RegisterScene("Upgrades", UpgradesScene.Build);
		Host.RegisterScene("Settings", SettingsScene.Build);
	}
}
