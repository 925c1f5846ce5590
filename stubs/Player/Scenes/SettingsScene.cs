// Stand-in for the Settings scene file: the switches, the sensitivity slider and back, wired to
// SettingsScript, and the control-layout panel with its four windows, the divider, Submit and Reset,
// wired to DragAnimatorControl and BisectorCollision. All of it under the root "Settings", with its
// own event camera, on the pause menu's layer and away from a mission's world, so it also opens
// over a paused mission while the mission's HUD takes no taps.
using UnityEngine;

public static class SettingsScene {
	public static void Build () {
		UICamera camera = Ui.Root("Settings");
		camera.name = "SettingsCamera";
		GameObject root = camera.transform.parent.gameObject;
		root.layer = Ui.Layer("PauseMenu");
		camera.eventReceiverMask = 1 << root.layer;
		root.transform.position = new Vector3(0, 100000, 0);
		GameObject controller = Ui.Obj("SettingsController", root);
		SettingsScript settings = controller.AddComponent<SettingsScript>();
		settings.music = Switch("MusicSwitch", root, controller, "OnMusicButtonClick", 200);
		settings.SFX = Switch("SFXSwitch", root, controller, "OnSFXButtonClick", 100);
		settings.Autotarget = Switch("AutoTargetSwitch", root, controller, "OnAutoTargetButtonClick", 0);
		settings.sensitivity = Ui.Add<UISlider>("SensitivitySlider", root, 200, -100);
		settings.sensitivity.gameObject.AddComponent<BoxCollider>().size = new Vector3(200, 40, 1);
		Ui.Message(settings.sensitivity.gameObject, controller, "OnJoystickSensitivityClick", UIButtonMessage.Trigger.OnClick);
		Ui.Button("SettingsBackButton", root, controller, "OnBackButtonClick", -500, -320);
		settings.DragPanelControl = DragPanel(root);
		settings.dragscript = settings.DragPanelControl.GetComponent<DragAnimatorControl>();
	}

	static UISprite Switch (string name, GameObject root, GameObject controller, string function, float y) {
		return Ui.Button(name, root, controller, function, 200, y).GetComponent<UISprite>();
	}

	/// <summary>
	/// The layout panel, off until auto-target is switched: the windows stand for the mission's
	/// buttons, in the same frame at the bottom right, and may not cross the divider at the middle.
	/// </summary>
	static GameObject DragPanel (GameObject root) {
		GameObject panel = Ui.Obj("DragPanelControl", root);
		DragAnimatorControl drag = panel.AddComponent<DragAnimatorControl>();
		drag.DragControlPanel = panel;
		GameObject frame = Ui.Obj("DragFrame", panel, 560, -320);
		drag.AttractWindow = Window("AttractWindow", frame, -90.36f, 213f);
		drag.FireWindow = Window("FireWindow", frame, -98.39188f, 100.6259f);
		drag.MissileWindow = Window("MissileWindow", frame, -190f, 178.7f);
		drag.AccelerationWindow = Window("AccelerationWindow", frame, -202.8f, 56f);
		BoxCollider divider = Ui.Obj("BisectCollider", panel).AddComponent<BoxCollider>();
		divider.size = new Vector3(20, 720, 1);
		divider.isTrigger = true;
		Ui.Button("LayoutSubmit", panel, panel, "OnSubmitButtonClick", -300, -300);
		Ui.Button("LayoutReset", panel, panel, "OnResetButtonClick", -150, -300);
		drag.AmmonhealthObjects = new GameObject[] { HudPreview("HealthBarPreview", root, 300), HudPreview("AmmoBarPreview", root, 250) };
		panel.SetActive(false);
		return panel;
	}

	static GameObject Window (string name, GameObject frame, float x, float y) {
		GameObject window = Ui.Sprite(name, frame, name, x, y).gameObject;
		window.AddComponent<BoxCollider>().size = new Vector3(80, 80, 1);
		window.AddComponent<Rigidbody>().isKinematic = true;
		window.AddComponent<UIDragObject>().target = window.transform;
		window.AddComponent<BisectorCollision>();
		Ui.Message(window, window, "SavePreviousPosition", UIButtonMessage.Trigger.OnPress);
		Ui.Message(window, window, "EnableDrag", UIButtonMessage.Trigger.OnRelease);
		return window;
	}

	/// <summary>
	/// A picture of one of the HUD's bars, off until a layout is submitted.
	/// </summary>
	static GameObject HudPreview (string name, GameObject root, float y) {
		GameObject bar = Ui.Sprite(name, root, name, -400, y).gameObject;
		bar.SetActive(false);
		return bar;
	}
}
