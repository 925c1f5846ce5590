// Stand-in for the LevelsMap scene file: the three galaxies' mission buttons and their flight paths,
// the galaxy bar, the objective panels, the back buttons and the popup, wired to
// LevelsMapControllerScript's handlers.
using UnityEngine;

public static class LevelsMapScene {
	public static void Build () {
		UICamera camera = Ui.Root("UI Root");
		GameObject root = camera.transform.parent.gameObject;
		GameObject map = new GameObject("LevelsMapController");
		LevelsMapControllerScript script = map.AddComponent<LevelsMapControllerScript>();

		GameObject panel = script.mainDraggablePanel = Ui.Obj("MainDraggablePanel", root);
		panel.AddComponent<UIPanel>();
		Ui.Fade(panel, 1, 0, 1.5f);
		panel.AddComponent<BoxCollider>().size = new Vector3(1280, 720, 1);
		panel.AddComponent<UIDragObject>().target = panel.transform;
		for (int i = 0; i < 15; i++) script.missionFromAllGalaxies[i] = MissionButton(i / 5, i % 5, panel, map);
		for (int m = 0; m < 5; m++) Ui.Path("path_mission" + (m + 1), root, Entry(m), new Vector3(X(m) - 150, -350, 0), new Vector3(X(m), m % 2 * 150, 0));
		for (int g = 0; g < 3; g++) script.GalaxyActionBar[g] = Ui.Button("Galaxy" + (g + 1), root, map, "OnGalaxy" + (g + 1) + "Pressed", 300 * g - 300, 300);

		GameObject details = ObjectivePanel("ObjectiveDetailsPanel", root, script, 0);
		script.DetailsLabel = Ui.Label("DetailsLabel", details, "", 250, 100);
		script.CoinsLabel = Ui.Label("CoinsLabel", details, "", 150, 0);
		script.EmeraldLabel = Ui.Label("EmeraldLabel", details, "", 300, 0);
		script.XPLabel = Ui.Label("XPLabel", details, "", 450, 0);
		script.DifficultySprite = Ui.Sprite("DifficultySprite", details, "", 250, -80);
		GameObject buttons = ObjectivePanel("ObjectiveButtonsPanel", root, script, 1);
		for (int o = 0; o < 3; o++) script.ObjectiveButtons[o] = Ui.Button("Objective" + (o + 1), buttons, map, "OnObjectiveButtonClick", 150 * o - 150, -200);
		GameObject character = ObjectivePanel("ObjectiveCharacterPanel", root, script, 2);
		script.Character = Ui.Sprite("Character", character, "", -350, 0);
		script.MissionNameLabel = Ui.Label("MissionNameLabel", character, "", -350, 200);
		script.ObjectiveNameLabel = Ui.Label("ObjectiveNameLabel", character, "", -350, 150);
		GameObject start = ObjectivePanel("ObjectiveStartPanel", root, script, 3);
		Ui.Button("StartButton", start, map, "OnStartButtonClick", 400, -280);

		script.backButtonFromGalaxy = Ui.Button("BackButton", root, map, "OnBackButtonFromGalaxiesPressed", -560, 300);
		script.backButtonFromObjective = Ui.Button("BackFromObjectiveButton", root, map, "onBackButtonFromObjectivePressed", -560, 300);
		script.backButtonFromObjective.SetActive(false);
		script._PopupScript = Ui.Popup(root, camera);
	}

	static float X (int mission) { return 240 * mission - 480; }

	static Vector3 Entry (int mission) { return new Vector3(X(mission), -700, 0); }

	/// <summary>
	/// A mission button named with its galaxy and one-based number, off screen and faded out until
	/// its galaxy is shown.
	/// </summary>
	static GameObject MissionButton (int galaxy, int mission, GameObject panel, GameObject map) {
		GameObject button = Ui.Button("Galaxy" + (galaxy + 1) + "Mission" + (mission + 1), panel, map, "OnMissionSelect");
		button.transform.position = Entry(mission);
		Ui.Fade(button, 1, 0, 1f).tweenFactor = 1;
		button.SetActive(false);
		return button;
	}

	static GameObject ObjectivePanel (string name, GameObject root, LevelsMapControllerScript script, int index) {
		GameObject panel = script.ObjectiveSelectionPanel[index] = Ui.Obj(name, root);
		panel.AddComponent<UIPanel>().alpha = 0;
		Ui.Fade(panel, 0, 1, 0.5f);
		panel.SetActive(false);
		return panel;
	}
}
