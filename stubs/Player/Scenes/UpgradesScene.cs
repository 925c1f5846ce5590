// Stand-in for the Upgrades scene file: the thruster, shield and ammo rows with their level bars,
// prices and buttons, the coin and emerald labels and the popup, wired to UpgradesUIHandler.
using UnityEngine;

public static class UpgradesScene {
	public static void Build () {
		UICamera camera = Ui.Root("UI Root");
		GameObject root = camera.transform.parent.gameObject;
		GameObject controller = new GameObject("UpgradesController");
		UpgradesUIHandler upgrades = controller.AddComponent<UpgradesUIHandler>();
		upgrades.ThrusterValue = new int[] { 500, 1200, 2500 };
		upgrades.ShieldValue = new int[] { 400, 1000, 2000 };
		upgrades.AmmoValue = new int[] { 300, 800, 1600 };
		upgrades.ThrusterLevelLabelNumber = new int[] { 0, 1, 2, 3 };
		upgrades.ShieldLevelLabelNumber = new int[] { 0, 1, 2, 3 };
		upgrades.AmmoLevelLabelNumber = new int[] { 0, 1, 2, 3 };
		upgrades.ThrustersLevel = Row("Thruster", root, controller, 150, out upgrades.ThrusterLabel, out upgrades.ThrusterLevelLabel);
		upgrades.ShieldLevel = Row("Shield", root, controller, 0, out upgrades.ShieldLabel, out upgrades.ShieldLevelLabel);
		upgrades.AmmoLevel = Row("Ammo", root, controller, -150, out upgrades.AmmoLabel, out upgrades.AmmoLevelLabel);
		upgrades.TotalCoins = Ui.Label("TotalCoins", root, "", -500, 330);
		upgrades.TotalEmarlds = Ui.Label("TotalEmarlds", root, "", -300, 330);
		Ui.Button("BackButton", root, controller, "onBack", -500, -320);
		upgrades.PopupCenter = Ui.Popup(root, camera);
	}

	/// <summary>
	/// One upgrade's row: its four level bars, inactive until the handler shows them, its price,
	/// level label and buy button.
	/// </summary>
	static GameObject[] Row (string name, GameObject root, GameObject controller, float y, out UILabel price, out UILabel level) {
		GameObject[] bars = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			bars[i] = Ui.Sprite(name + "Level" + (i + 1), root, "Upgrades-Bar", -200 + i * 60, y).gameObject;
			bars[i].SetActive(false);
		}
		level = Ui.Label(name + "LevelLabel", root, "", -400, y);
		price = Ui.Label(name + "Price", root, "", 200, y);
		Ui.Button(name + "Button", root, controller, "on" + name + "Button", 400, y);
		return bars;
	}
}
