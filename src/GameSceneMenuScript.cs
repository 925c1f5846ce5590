/*
 * Runs the in-game pause menu. Escape or OnPause hides the bars, freezes time, shows the pause
 * panel, limits UI input to the PauseMenu layer and starts the drifting smoke. Resume reverses
 * these steps. Restart and home reset time and music, store the target level in Constants and load
 * the loading scene.
 */
using UnityEngine;
using System.Collections;

public class GameSceneMenuScript : MonoBehaviour
{
	public GameObject PanelForPauseMenu;
	public UICamera MainGUICamera;
	public GameObject SmokeTexture;
	
	bool _isGameplayPaused = false;
	public GameObject HealthBar;
	public GameObject AmmoBar;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// GetKeyDown is true only on the frame the key goes down, so OnPause runs once a press.
		if(Input.GetKeyDown(KeyCode.Escape))
			OnPause();
	}
	
	public void OnPause()
	{
	        HealthBar.SetActive(false);
			AmmoBar.SetActive(false);
			Time.timeScale = 0.0f;
			_isGameplayPaused = true;
			
			PanelForPauseMenu.SetActive(true);
			// One mask bit per layer; only PauseMenu receives input, so gameplay UI stops
			// responding.
			MainGUICamera.eventReceiverMask = 1 << LayerMask.NameToLayer("PauseMenu");
			
			// Stopping first keeps repeated pauses from running two smoke animations at once.
			StopCoroutine("AnimateCloud");
			StartCoroutine("AnimateCloud");
	}
	
	public void OnResumeButtonPressed()
	{
			HealthBar.SetActive(true);
			AmmoBar.SetActive(true);
			Time.timeScale = 1.0f;
			_isGameplayPaused = false;
			PanelForPauseMenu.SetActive(false);
			// Both layers are enabled again, so pause buttons and gameplay UI respond.
			MainGUICamera.eventReceiverMask = (1 << LayerMask.NameToLayer("PauseMenu")) |
											  (1 << LayerMask.NameToLayer("UI-Gameplay"));
			StopCoroutine("AnimateCloud");
			
	}
	
	public void OnRestartButtonPressed()
	{
			Constants.POWER_UPS_THRUSTER_SELECTED = false;
			GameplaySoundControllerScript.StopAllAudioSourcesForMusics();
			StopCoroutine("AnimateCloud");
			// Time.timeScale persists across level loads, so it is reset before leaving the frozen
			// scene.
			Time.timeScale = 1.0f;
			Constants.KEY_LEVEL_TO_LOAD = Application.loadedLevelName;
			Application.LoadLevel(GP8Strings.RESOURCE_LEVEL_NAME_FOR_LOADING_SCENE);
	}

public GameObject Pause_Panel;
	private void OnSettingsButtonPressed()
	{
		Pause_Panel.SetActive(false);
		

		StartCoroutine("LoadingSettingAsync");
	}
	
	IEnumerator LoadingSettingAsync()
	{
		// The additive load keeps the paused scene underneath the settings scene.
		yield return Application.LoadLevelAdditiveAsync(GP8Strings.RESOURCE_LEVEL_NAME_FOR_SETTINGS);
		Debug.Log("Loading complete");
	}
	
	public void OnHomeButtonPressed()
	{
			Constants.POWER_UPS_THRUSTER_SELECTED = false;
			GameplaySoundControllerScript.StopAllAudioSourcesForMusics();
			StopCoroutine("AnimateCloud");
			Time.timeScale = 1.0f;
			Constants.KEY_LEVEL_TO_LOAD = GP8Strings.RESOURCE_LEVEL_NAME_FOR_MAIN_SCENE;
			Application.LoadLevel(GP8Strings.RESOURCE_LEVEL_NAME_FOR_LOADING_SCENE);
	}
	
	/// <summary>
	/// Yielding null continues every frame even at time scale 0, so the smoke moves while paused,
	/// bouncing 0.5 units a frame within about x ±499 and y ±375.
	/// </summary>
	private IEnumerator AnimateCloud()
	{
			float stepX = 0.5f;
			float stepY = 0.5f;
			while(true)
			{
				float x = SmokeTexture.transform.localPosition.x;
				float y = SmokeTexture.transform.localPosition.y;
				if(x < -499f)
				{
					stepX = 0.5f;
				}
				else if(x > 499f)
				{
					stepX = -0.5f;
				}
				if(y < -375f)
				{
					stepY = 0.5f;
				}
				else if(y > 375f)
				{
					stepY = -0.5f;
				}
				
				x+=stepX;
				y+=stepY;
				SmokeTexture.transform.localPosition = new Vector3(x,y,0f);
				yield return null;
			}
	}
	
	  public void OpenPausePanel()
	{
		Pause_Panel.SetActive(true);	
	}
}
