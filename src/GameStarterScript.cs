/*
 * Tracks how many enemies remain in the level and runs the end-of-mission sequence when the last
 * one is destroyed. The count is set in Start, and a static enemy-destroyed event lowers it while
 * this component is enabled. At zero the handler hides the targeting scope and radar, stops the
 * camera follow, starts auto acceleration and raises the thruster force. Outside training it also
 * schedules LoadNextLevel five seconds later. From then on Update rewrites the spaceship's
 * movement fields on every frame.
 */
using UnityEngine;

public class GameStarterScript : MonoBehaviour {
	
	public GameObject Spaceship;
	
	public GameObject GameplayMainCamera;
	
	public GameObject HealthbarGameobject;
	
	public GameObject _targetScopePlane, _radarManager;
	
	int _totalEnemies;
	
	public bool _missionOver;
	
	SU_CameraFollow _camFollowScript;

	void Start () {
		GP8UtilityAdvertisement.ShowBannerAds(false);
		Application.targetFrameRate = Constants.ApplicationFrameRate;
		GameplaySoundControllerScript.PlayGameplayBgMusic();
		PlayerPrefs.SetInt(Constants.KEY_AMMONATION_AVAILABLE, 1);

		_camFollowScript = GameplayMainCamera.GetComponent<SU_CameraFollow>();
		// The training level counts its one enemy; every other level parses the count from a
		// string constant, so that constant must hold a plain integer or Start throws.
		if(Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_TRAINING)
			_totalEnemies = 1;
		else
			_totalEnemies = int.Parse(Constants.VALUE_TOTAL_NUMBER_OF_ENEMIES);
	}

	/// <summary>
	/// The event is static, so subscribing here and unsubscribing in OnDisable keeps it from
	/// calling a disabled or destroyed instance.
	/// </summary>
	void OnEnable() {
        EnemiesScript.OnEnemyDestroyListener += OnEnemyDestroy;
    }

    void OnDisable() {
        EnemiesScript.OnEnemyDestroyListener -= OnEnemyDestroy;
    }

	void Update () {

		// Until the mission is over, Update does nothing.
		if(!_missionOver) {
			return;
		}

		// For playing last iteration animation
		Spaceship.GetComponent<SU_Spaceship>().totalMove = new Vector3(-2500.6f, 5500, 10.0f);
		Spaceship.GetComponent<SU_Spaceship>().tweakedLastFrame = true;
	}

	void OnEnemyDestroy() {

		_totalEnemies --;

		// The less-or-equal test also ends the mission when the count was zero or below at start.
		if(0 >= _totalEnemies) {
			_missionOver = true;
			if(Application.loadedLevelName != GP8Strings.RESOURCE_LEVEL_NAME_FOR_TRAINING) {
				// Invoke finds the method by its name string and waits 5 seconds, so the end
				// sequence plays before the scene changes.
				Invoke("LoadNextLevel", 5);
			}
			_targetScopePlane.SetActive(false);
			_radarManager.SetActive(false);
			_camFollowScript.enabled = false;

			Spaceship.GetComponent<SU_Spaceship> ().TurnOnAutoAcceleration ();

			// Only indexes 0 and 1 are read, so the array needs at least two entries or this
			// throws.
			if(Thruster [0] != null && Thruster [1] != null) {
				Thruster [0].thrusterForce = 100000;
				Thruster [1].thrusterForce = 100000;
			}
		}
	}

	void LoadNextLevel() {
		GameplaySoundControllerScript.StopAllAudioSourcesForMusics();
		Constants.VALUE_GAMEPLAY_STATUS = Constants.KEY_GAMEPLAY_FINISH;
		// The health bar value is copied into a static field, so it is kept after the scene load.
		Constants.HEALTH_BAR_VALUE_F = HealthbarGameobject.GetComponent<EnergyBar>().ValueF;
		Constants.KEY_LEVEL_TO_LOAD = GP8Strings.RESOURCE_LEVEL_NAME_FOR_COMMUNICATION; // Loading Communication Level...
		Application.LoadLevel(GP8Strings.RESOURCE_LEVEL_NAME_FOR_LOADING_SCENE);
	}

	public SU_Thruster[] Thruster;
}
