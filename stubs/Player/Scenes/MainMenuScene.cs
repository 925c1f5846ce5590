// Stand-in for the MainMenu scene file: the menu buttons and their flight paths, the orbits, the top
// bar, the smoke, the Facebook buttons and the popup, wired to MainMenuScript's handlers.
using UnityEngine;

public static class MainMenuScene {
	public static void Build () {
		UICamera camera = Ui.Root("UI Root");
		GameObject root = camera.transform.parent.gameObject;
		GameObject menu = new GameObject("MainMenuController");
		MainMenuScript script = menu.AddComponent<MainMenuScript>();

		script.HangerButton = FlyingButton("HangerButton", root, menu, "OpenHanger");
		script.LeaderBoardButton = FlyingButton("LeaderBoardButton", root, menu, "OpenLeaderBoard");
		script.SettingButton = FlyingButton("SettingButton", root, menu, "OpenSetting");
		script.StoreButton = FlyingButton("StoreButton", root, menu, "OpenStore");
		script.PlayButton = FlyingButton("PlayButton", root, menu, "OpenLevelSelection");
		Ui.Path("path_hanger", root, new Vector3(-900, 200, 0), new Vector3(-500, 150, 0), new Vector3(-350, 120, 0));
		Ui.Path("path_leaderboards", root, new Vector3(-900, -50, 0), new Vector3(-500, -60, 0), new Vector3(-350, -80, 0));
		Ui.Path("path_setings", root, new Vector3(900, 200, 0), new Vector3(500, 150, 0), new Vector3(350, 120, 0));
		Ui.Path("path_store", root, new Vector3(900, -50, 0), new Vector3(500, -60, 0), new Vector3(350, -80, 0));
		Ui.Path("path_play", root, new Vector3(0, -600, 0), new Vector3(0, -300, 0), new Vector3(0, -200, 0));
		Ui.Button("TrainingButton", root, menu, "OnPlayTutorialClick", 0, -320);
		Ui.Button("RateButton", root, menu, "RateAndReview", 500, -320);

		script._OrbitPanel = Ui.Obj("OrbitPanel", root);
		script.orbit1 = Ui.Sprite("orbit1", script._OrbitPanel, "Orbit1").gameObject;
		script.orbit3 = Ui.Sprite("orbit3", script._OrbitPanel, "Orbit3").gameObject;
		script.orbit7 = Ui.Sprite("orbit7", script._OrbitPanel, "Orbit7").gameObject;
		script.orbit8 = Ui.Sprite("orbit8", script._OrbitPanel, "Orbit8").gameObject;
		script.orbit13 = Ui.Sprite("orbit13", script._OrbitPanel, "Orbit13").gameObject;
		script.orbit14 = Ui.Sprite("orbit14", script._OrbitPanel, "Orbit14").gameObject;
		script.orbit15 = Ui.Sprite("orbit15", script._OrbitPanel, "Orbit15").gameObject;

		script._topbar = TopBar(root);

		SmokeController smoke = root.AddComponent<SmokeController>();
		smoke._smokes = new UITexture[] { Ui.Texture("Smoke1", root, 0, 0), Ui.Texture("Smoke2", root, 960, 0) };

		script._onFacebookLogin = Ui.Button("FacebookLoginButton", root, menu, "OnFacebookConnect", 500, 300).GetComponent<UIButton>();
		script._onFacebookLogout = Ui.Button("FacebookLogoutButton", root, menu, "OnLogoutFacebook", 500, 300).GetComponent<UIButton>();
		script._onFacebookLogout.gameObject.SetActive(false);

		script.popupObject = Ui.Popup(root, camera);
	}

	static GameObject FlyingButton (string name, GameObject root, GameObject menu, string function) {
		GameObject button = Ui.Button(name, root, menu, function, 0, -1000);
		button.SetActive(false);
		return button;
	}

	/// <summary>
	/// Coins, emeralds, level and XP, with the XP thresholds on its ExperienceXP.
	/// </summary>
	public static TopBarDetailScript TopBar (GameObject root) {
		GameObject bar = Ui.Obj("TopBar", root, 0, 330);
		TopBarDetailScript topBar = bar.AddComponent<TopBarDetailScript>();
		topBar.ExperienceObject = Ui.Obj("ExperienceXP", bar);
		topBar.ExperienceObject.AddComponent<ExperienceXP>().LevelAccrodingXP = (int[])Game.XpThresholds.Clone();
		topBar.CoinsLabel = Ui.Label("CoinsLabel", bar, "", -500);
		topBar.EmeraldLabel = Ui.Label("EmeraldLabel", bar, "", -300);
		topBar.UserLevelLabel = Ui.Label("UserLevelLabel", bar, "", 0);
		topBar.XPCurrentLabel = Ui.Label("XPCurrentLabel", bar, "", 200);
		topBar.XPRequiredLabel = Ui.Label("XPRequiredLabel", bar, "", 400);
		topBar.XPlevel = Ui.Sprite("XPlevel", bar, "Topbar-XPFill", 100);
		return topBar;
	}
}
