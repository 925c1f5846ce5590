// Stand-in for the Gameplay, SurvivalMode and Training scene files: the ship with its four models,
// thrusters, guns, missile launcher and upgrade values, the enemies' tracking points, the spawners,
// the galaxies, the following camera, the HUD, the pause menu and, in the missions, the failure
// result panel.
using UnityEngine;

public static class GameplayScene {
	public static void BuildGameplay () {
		Build(true);
	}

	public static void BuildSurvivalMode () {
		Build(true);
	}

	public static void BuildTraining () {
		Build(false);
	}

	static void Build (bool results) {
		UICamera camera = Ui.Root("UI Root");
		GameObject root = camera.transform.parent.gameObject;
		root.transform.position = new Vector3(0, -100000, 0);
		GameObject hud = Ui.Obj("HUD", root);
		GameObject health = Bar("HealthBar", hud, -500);
		GameObject ammo = Bar("AmmoBar", hud, 500);
		GameObject ship = Ship(hud, ammo);
		Starter(ship, MainCamera(ship), health);
		new GameObject("EnemyHandler").AddComponent<EnemyHandlerScript>()._spaceShip = ship;
		new GameObject("CollectablesHandler").AddComponent<CollectablesHandler>()._spaceShip = ship;
		new GameObject("HealthController").AddComponent<HealthControllerScript>()._healthCircle = health;
		new GameObject("LaserHelper").AddComponent<SU_laserHelper>().explosionEffect = Prefab(Constants.PATH_PREFAB_GAMEPLAY + "Explosion");
		PauseMenu(root, camera, hud, health, ammo);
		ResultScreenScript result = results ? ResultPanel.Build(root, camera) : null;
		if (result != null) result.HidePanels = new GameObject[] { hud };
	}

	/// <summary>
	/// GameStarterScript with what the mission's end turns off, and the default ship's two thrusters.
	/// </summary>
	static void Starter (GameObject ship, GameObject mainCamera, GameObject health) {
		GameStarterScript starter = new GameObject("GameStarter").AddComponent<GameStarterScript>();
		starter.Spaceship = ship;
		starter.GameplayMainCamera = mainCamera;
		starter.HealthbarGameobject = health;
		starter._targetScopePlane = Child("TargetScope", mainCamera, new Vector3(0, 0, 60));
		starter._radarManager = new GameObject("RadarManager");
		starter.Thruster = ship.GetComponent<SpaceShipInfoSet>().SpaceShipModel[0].GetComponentsInChildren<SU_Thruster>(true);
	}

	static GameObject Prefab (string path) { return (GameObject)Resources.Load(path); }

	static GameObject Child (string name, GameObject parent, Vector3 position) {
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		go.transform.localPosition = position;
		return go;
	}

	/// <summary>
	/// The ship: body, collider, models, guns, upgrade values, missile launcher and the points the
	/// enemies close in on.
	/// </summary>
	static GameObject Ship (GameObject hud, GameObject ammo) {
		GameObject ship = new GameObject("Spaceship");
		ship.tag = "spaceship";
		Rigidbody body = ship.AddComponent<Rigidbody>();
		body.useGravity = false;
		body.mass = 100;
		body.drag = 1;
		GameObject mesh = Child("SpaceshipMesh", ship, Vector3.zero);
		mesh.tag = "SpaceshipMesh";
		mesh.AddComponent<BoxCollider>().size = new Vector3(10, 4, 14);

		SpaceShipInfoSet info = ship.AddComponent<SpaceShipInfoSet>();
		info.SpaceShip = ship;
		info.SpaceShipModel = new GameObject[4];
		info._lasershotsPrefabs = new Transform[4];
		for (int i = 0; i < 4; i++) {
			info.SpaceShipModel[i] = Model("Ship" + i, ship);
			info._lasershotsPrefabs[i] = Prefab(Constants.PATH_PREFAB_LASERSHOTS + "LaserShot" + i).transform;
		}
		info.Galaxies = new GameObject[] { Galaxy(0), Galaxy(1), Galaxy(2) };

		UpgradesValueHandler upgrades = ship.AddComponent<UpgradesValueHandler>();
		upgrades.AmmoUpgradesValue = new int[] { 4000, 5000, 6000, 8000 };
		upgrades.ThrusterUpgradesValue = new int[] { 1500, 2000, 2500, 3000 };
		upgrades.ShieldUpgradesValue = new int[] { 100, 130, 160, 200 };

		SU_Spaceship spaceship = ship.AddComponent<SU_Spaceship>();
		spaceship.weaponMountPoints = new Vector3[] { new Vector3(-3, 0, 4), new Vector3(3, 0, 4) };
		spaceship.AmmoBar = ammo;
		Controls(spaceship, hud);
		Child("MissileLauncher", ship, new Vector3(0, -3, 8)).AddComponent<MissileLauncher>().missile = Prefab(Constants.PATH_PREFAB_GAMEPLAY + "HomingMissile").rigidbody;
		for (int i = 0; i < 10; i++) {
			float angle = i * 36 * Mathf.Deg2Rad;
			Child("EnemylookAtTarget" + i, ship, new Vector3(Mathf.Cos(angle) * 150, Mathf.Sin(angle) * 80, 300)).AddComponent<EnemyLookAtScript>();
		}
		return ship;
	}

	/// <summary>
	/// The joystick area and, where DragAnimationWrapper places them, the four buttons.
	/// </summary>
	static void Controls (SU_Spaceship spaceship, GameObject hud) {
		spaceship.JoystickArea = Ui.Sprite("JoystickArea", hud, "Joystick", -450, -200).gameObject;
		spaceship.JoystickArea.AddComponent<BoxCollider>().size = new Vector3(400, 400, 1);
		GameObject controls = Ui.Obj("Controls", hud, 560, -320);
		DragAnimationWrapper wrapper = controls.AddComponent<DragAnimationWrapper>();
		wrapper.AttractButton = HudButton("Button-Attract", controls, -90, 213);
		wrapper.FireButton = spaceship.FireButton = HudButton("Button-Fire", controls, -98, 101);
		wrapper.MissileButton = spaceship.MissileButton = HudButton("Button-Missile", controls, -190, 179);
		wrapper.AccelerationButton = spaceship.AccelerationButton = HudButton("Button-Acceleration", controls, -203, 56);
	}

	static GameObject Model (string name, GameObject ship) {
		GameObject model = Child(name, ship, Vector3.zero);
		Thruster(name + "ThrusterLeft", model, -2);
		Thruster(name + "ThrusterRight", model, 2);
		model.SetActive(false);
		return model;
	}

	static void Thruster (string name, GameObject model, float x) {
		GameObject thruster = Child(name, model, new Vector3(x, 0, -7));
		thruster.tag = "Thruster";
		thruster.AddComponent<SU_Thruster>();
	}

	static GameObject Galaxy (int index) {
		GameObject galaxy = new GameObject("Galaxy" + index);
		Child("Planet" + index, galaxy, new Vector3(-800, -300, 4000)).AddComponent<SU_Planet>().planetRotation = new Vector3(0, 3, 0);
		galaxy.SetActive(false);
		return galaxy;
	}

	static GameObject MainCamera (GameObject ship) {
		GameObject go = new GameObject("Main Camera");
		go.tag = "MainCamera";
		go.AddComponent<Camera>().farClipPlane = 5000;
		go.transform.position = new Vector3(0, 8, -30);
		go.AddComponent<SU_CameraFollow>().target = ship.transform;
		return go;
	}

	static GameObject Bar (string name, GameObject hud, float x) {
		GameObject bar = Ui.Sprite(name, hud, name, x, 300).gameObject;
		bar.AddComponent<EnergyBar>();
		return bar;
	}

	/// <summary>
	/// A HUD button that the ship listens to itself.
	/// </summary>
	static GameObject HudButton (string name, GameObject parent, float x, float y) {
		GameObject button = Ui.Sprite(name, parent, name, x, y).gameObject;
		button.AddComponent<BoxCollider>().size = new Vector3(120, 60, 1);
		button.AddComponent<UIButton>();
		return button;
	}

	/// <summary>
	/// GameSceneMenuScript with the pause button and, on the PauseMenu layer, the pause panel.
	/// </summary>
	static void PauseMenu (GameObject root, UICamera camera, GameObject hud, GameObject health, GameObject ammo) {
		GameObject handler = Ui.Obj("GameplayUIHandler", root);
		GameSceneMenuScript menu = handler.AddComponent<GameSceneMenuScript>();
		menu.MainGUICamera = camera;
		menu.HealthBar = health;
		menu.AmmoBar = ammo;
		Ui.Button("Button-Pause", hud, handler, "OnPause", 560, 320);
		menu.PanelForPauseMenu = Ui.Obj("PauseMenu", root);
		menu.PanelForPauseMenu.layer = Ui.Layer("PauseMenu");
		menu.SmokeTexture = Ui.Texture("PauseSmoke", menu.PanelForPauseMenu).gameObject;
		menu.Pause_Panel = Ui.Obj("PausePanel", menu.PanelForPauseMenu);
		Ui.Label("PauseTitle", menu.Pause_Panel, "PAUSED", 0, 200);
		Ui.Button("PauseResume", menu.Pause_Panel, handler, "OnResumeButtonPressed", 0, 80);
		Ui.Button("PauseRestart", menu.Pause_Panel, handler, "OnRestartButtonPressed", 0, 0);
		Ui.Button("PauseHome", menu.Pause_Panel, handler, "OnHomeButtonPressed", 0, -80);
		Ui.Button("PauseSettings", menu.Pause_Panel, handler, "OnSettingsButtonPressed", 0, -160);
		menu.PanelForPauseMenu.SetActive(false);
	}
}
