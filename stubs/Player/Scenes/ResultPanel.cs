// Stand-in for the result panel in the Communication, Gameplay and SurvivalMode scene files: the
// status, rewards, XP and level labels, the XP bar, the player's and friends' score panels and the
// result buttons, wired to ResultScreenScript's handlers.
using UnityEngine;

public static class ResultPanel {
	/// <summary>
	/// The result panel with ResultScreenScript, under root, taking taps through camera. The scene
	/// sets HidePanels to what the panel hides when it shows.
	/// </summary>
	public static ResultScreenScript Build (GameObject root, UICamera camera) {
		GameObject screen = Ui.Obj("ResultScreen", root);
		ResultScreenScript script = screen.AddComponent<ResultScreenScript>();
		script.HidePanels = new GameObject[0];
		GameObject panel = script.Result_Panel = Ui.Obj("Result_Panel", screen);
		script.ResultStatusSprite = Ui.Sprite("ResultStatusSprite", panel, "", 0, 280);
		script.MissionNameLabel = Ui.Label("MissionNameLabel", panel, "", -200, 220);
		script.ObjectiveNumLabel = Ui.Label("ObjectiveNumLabel", panel, "", 200, 220);
		script.coinsForThisRound = Ui.Label("coinsForThisRound", panel, "", -100, 150);
		script.HealthCoinLabel = Ui.Label("HealthCoinLabel", panel, "", -100, 100);
		script.TotalCoinsLabel = Ui.Label("TotalCoinsLabel", panel, "", -100, 50);
		script.EmeraldsLabel = Ui.Label("EmeraldsLabel", panel, "", -100, 0);
		script.XpEarnedThisLevelLabel = Ui.Label("XpEarnedThisLevelLabel", panel, "", -100, -50);
		script.LevelLabel = Ui.Label("LevelLabel", panel, "", -300, -120);
		script.UserXpLabel = Ui.Label("UserXpLabel", panel, "", 0, -120);
		script.RequiredXpLabel = Ui.Label("RequiredXpLabel", panel, "", 300, -120);
		script.XPLevel = Ui.Sprite("XPLevel", panel, "Results-XPFill", 0, -160);
		script.XPLevel.fillAmount = 0;
		script.ExperienceObject = Ui.Obj("ResultExperienceXP", panel);
		script.ExperienceObject.AddComponent<ExperienceXP>().LevelAccrodingXP = (int[])Game.XpThresholds.Clone();
		script.HelthBarGameObject = Ui.Sprite("HelthBar", panel, "Results-HealthBar", -300, 100).gameObject;

		script.userParent = Person("user", "userDP", panel, 200, out script.userName, out script.userScore, out script.userDP);
		script.userRank = Ui.Label("userRank", script.userParent, "", 250);
		script.friend1Parent = Person("friend1", "friend1Sprite", panel, 120, out script.friend1Name, out script.friend1Score, out script.friend1Sprite);
		script.friend2Parent = Person("friend2", "friend2Sprite", panel, 60, out script.friend2Name, out script.friend2Score, out script.friend2Sprite);
		script.friend3Parent = Person("friend3", "friend3Sprite", panel, 0, out script.friend3Name, out script.friend3Score, out script.friend3Sprite);
		script.friend4Parent = Person("friend4", "friend4Sprite", panel, -60, out script.friend4Name, out script.friend4Score, out script.friend4Sprite);

		Ui.Button("ResultHomeButton", panel, screen, "OnHomeButtonPressed", -300, -280);
		Ui.Button("ResultRestartButton", panel, screen, "OnRestartButtonPressed", -100, -280);
		Ui.Button("ResultNextButton", panel, screen, "OnNextButtonPressed", 100, -280);
		Ui.Button("ResultShareButton", panel, screen, "Share", 300, -280);
		panel.SetActive(false);
		return script;
	}

	/// <summary>
	/// A score row, hidden until the Facebook scores fill it.
	/// </summary>
	static GameObject Person (string name, string picture, GameObject panel, float y, out UILabel label, out UILabel score, out UITexture texture) {
		GameObject parent = Ui.Obj(name + "Parent", panel, 450, y);
		texture = Ui.Texture(picture, parent, -100);
		label = Ui.Label(name + "Name", parent);
		score = Ui.Label(name + "Score", parent, "", 150);
		parent.SetActive(false);
		return parent;
	}
}
