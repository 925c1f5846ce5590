// Stand-in for the Communication scene file: the briefing panel with its buttons and tweens, the
// ship models, the drifting camera, the scrolling background and the result panel, wired to
// CommunicationScript's handlers.
using UnityEngine;

public static class CommunicationScene {
	public static void Build () {
		UICamera camera = Ui.Root("UI Root");
		GameObject root = camera.transform.parent.gameObject;
		GameObject controller = Ui.Obj("CommunicationController", root);
		CommunicationScript script = controller.AddComponent<CommunicationScript>();
		controller.AddComponent<AudioSource>();
		script._dialogues = new string[] { "Well done, Commander! The zone is clear. Report back to base." };

		GameObject panel = Ui.Obj("DialoguePanel", root);
		panel.AddComponent<UIPanel>();
		script.MainPanel = Ui.Fade(panel, 1, 0, 0.5f);
		script._dialogueLabel = Ui.Label("DialogueLabel", panel, "", 100, -200);
		script.AvatarSprite = Ui.Sprite("Avatar", panel, "1");
		TweenPosition avatar = Ui.Slide(script.AvatarSprite.gameObject, new Vector3(-900, -200, 0), new Vector3(-450, -200, 0), 0.5f);
		avatar.delay = 3f;
		avatar.enabled = true;
		script._next = SlidingButton("Next", panel, controller, 500);
		script._next.gameObject.SetActive(false);
		script._skip = SlidingButton("Skip", panel, controller, -500);

		script.Spaceship = new GameObject("Spaceship");
		script.Spaceship.AddComponent<Rigidbody>();
		script.SpaceshipModels = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			GameObject model = script.SpaceshipModels[i] = new GameObject("SpaceshipModel" + (i + 1));
			model.transform.parent = script.Spaceship.transform;
			model.AddComponent<MeshRenderer>();
			model.SetActive(false);
		}

		GameObject view = new GameObject("Main Camera");
		view.tag = "MainCamera";
		view.transform.position = new Vector3(0, 3, -20);
		view.AddComponent<Camera>();
		view.AddComponent<Rigidbody>();
		view.AddComponent<MoveCameraOnCommunication>();

		GameObject background = new GameObject("Background");
		background.transform.position = new Vector3(0, 0, 500);
		background.AddComponent<MeshFilter>().sharedMesh = new Mesh { uv = new Vector2[] { Vector2.zero, new Vector2(1, 0), Vector2.one, new Vector2(0, 1) } };
		background.AddComponent<MeshRenderer>();
		background.AddComponent<FrictionController>();

		ResultScreenScript result = ResultPanel.Build(root, camera);
		result.HidePanels = new GameObject[] { panel };
		script.resultScreenPanel = result.Result_Panel;
	}

	/// <summary>
	/// A button that waits off screen until its tween brings it in.
	/// </summary>
	static UIButton SlidingButton (string name, GameObject panel, GameObject controller, float x) {
		GameObject button = Ui.Button(name, panel, controller, name, x, -300);
		Ui.Slide(button, new Vector3(x * 2, -300, 0), new Vector3(x, -300, 0), 0.5f);
		return button.GetComponent<UIButton>();
	}
}
