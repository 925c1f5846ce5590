// Stand-in for the PowerUps scene file: the four power-up buttons with their price labels, the
// begin button and the popup, wired to PowerupsButtonHandler's handlers.
using UnityEngine;

public static class PowerUpsScene {
	public static void Build () {
		UICamera camera = Ui.Root("UI Root");
		GameObject root = camera.transform.parent.gameObject;
		GameObject handler = new GameObject("PowerupsController");
		PowerupsButtonHandler script = handler.AddComponent<PowerupsButtonHandler>();
		script.UICamera = camera;
		script.ThrustersButton = PowerUp("ThrustersButton", root, handler, "OnThrustersButtonPressed", -450);
		script.ShieldButton = PowerUp("ShieldButton", root, handler, "OnShieldButtonPressed", -150);
		script.AmmoButton = PowerUp("AmmoButton", root, handler, "OnAmmoButtonPressed", 150);
		script.HypnotizerButton = PowerUp("HypnotizerButton", root, handler, "OnHypnotizerButtonPressed", 450);
		Ui.Button("BeginButton", root, handler, "OnBeginButtonPressed", 0, -280);
		script.popupHandler = Ui.Popup(root, camera);
		script.PopupPanel = script.popupHandler.gameObject;
	}

	static UIButton PowerUp (string name, GameObject root, GameObject handler, string function, float x) {
		GameObject button = Ui.Button(name, root, handler, function, x, 50);
		Ui.Label(name.Replace("Button", "Price"), button, "500", 0, -80);
		return button.GetComponent<UIButton>();
	}
}
