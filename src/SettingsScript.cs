/*
 * Settings screen that shows the stored preferences in its switch sprites and sensitivity slider,
 * and flips music, SFX and auto-target between 0 and 1 through PlayerPrefsUtility. Start reads
 * every stored value into the UI. Each toggle re-reads the stored value, writes its opposite and
 * redraws the sprite from storage, and logs an error for any value other than 0 or 1. Back, from
 * its handler or the Escape key, returns to the pause panel in gameplay, survival and training
 * scenes, and loads the main scene everywhere else.
 */
using UnityEngine;

public class SettingsScript : MonoBehaviour {
		
	/// <summary>
	/// Drag-layout script whose AllocatePosition runs on every auto-target click.
	/// </summary>
	public DragAnimatorControl dragscript;
	public UISlider sensitivity;
	int musicInt;//0=off,1=on
	public UISprite music;
	public UISprite SFX;
	public UISprite Autotarget;
		
	// Use this for initialization
	void Start () {
		
		ChangeSwitchUI(music, PlayerPrefsUtility.GetMusicOptionOnOff());
		ChangeSwitchUI(SFX, PlayerPrefsUtility.GetSFXOptionOnOff());
		ChangeSwitchUI(Autotarget, PlayerPrefsUtility.GetAutoTargetOptionOnOff());
		// The click handler stores 4.5 times the slider value, so the slider shows the stored
		// sensitivity divided by 4.5; slider 0.5 stores 2.25, which reads back as 0.5.
		sensitivity.value = PlayerPrefsUtility.GetJoystickSensitivity() / Constants.MaximumJoystickSensitiviy;
		
	}
		
	// Update is called once per frame
	void Update () {
		// GetKeyDown is true only on the frame the key goes down, so the back action runs once a
		// press.
		if( Input.GetKeyDown (KeyCode.Escape) ) {
			OnBackButtonClick();
		}
	}
	
	private void OnJoystickSensitivityClick()
	{
		// Updates the shared runtime value as well as the saved one, so play uses the new
		// sensitivity without reloading.
		Constants.JoystickSenstivity = Constants.MaximumJoystickSensitiviy * sensitivity.value;
		PlayerPrefsUtility.SetJoystickSensitivity(Constants.JoystickSenstivity);
	}
	
	public GameObject DragPanelControl;
	
	private void OnBackButtonClick()
	{
		if(Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_GAME_PLAY || Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_SURVIVAL_MODE || Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_TRAINING){
			// The handler is looked up by object name on each back press and cached in the public
			// field.
			_gamescenemenuscript = GameObject.Find("GameplayUIHandler").GetComponent<GameSceneMenuScript>();
			_gamescenemenuscript.OpenPausePanel();
			// Destroy takes effect at the end of the frame, so the pause panel is already open
			// when the settings object is removed.
			DestroySettingsRelatedGameObjects();
		}
		else{
			Application.LoadLevel(GP8Strings.RESOURCE_LEVEL_NAME_FOR_MAIN_SCENE);
		}
	}
	public  GameSceneMenuScript _gamescenemenuscript;
	private void DestroySettingsRelatedGameObjects()
	{
		Destroy(GameObject.Find("Settings"));
	}
	
	private void OnAutoTargetButtonClick()
	{
		if(PlayerPrefsUtility.GetAutoTargetOptionOnOff() == 0){
			PlayerPrefsUtility.SetAutoTargetOptionOnOff(1);
			ChangeSwitchUI(Autotarget, PlayerPrefsUtility.GetAutoTargetOptionOnOff());
		}
		else if(PlayerPrefsUtility.GetAutoTargetOptionOnOff() == 1){
			PlayerPrefsUtility.SetAutoTargetOptionOnOff(0);
			ChangeSwitchUI(Autotarget, PlayerPrefsUtility.GetAutoTargetOptionOnOff());
		}
		else
		{
			Debug.LogError("Set AutoTarget has been assigned invalid value");
		}
		// Runs after any auto-target click, even one that only logged an error: the drag panel
		// opens and the saved layout is applied again.
		DragPanelControl.SetActive(true);
		dragscript.AllocatePosition();
	}
	
	void ChangeSwitchUI(UISprite _sprite,int value)
	{
		// Values other than 0 or 1 leave the sprite unchanged.
		if(value == 1)
		{
			_sprite.spriteName = "Settings-OnButton";//change on button
		}
		if(value == 0)
		{
			_sprite.spriteName = "Settings-OffButton 1";//change off button
		}
	}
	
	private void OnSFXButtonClick()
	{
		if(PlayerPrefsUtility.GetSFXOptionOnOff() == 0){
			PlayerPrefsUtility.SetSFXOptionOnOff(1);
			ChangeSwitchUI(SFX, PlayerPrefsUtility.GetSFXOptionOnOff());
		}
		else if(PlayerPrefsUtility.GetSFXOptionOnOff() == 1){
			PlayerPrefsUtility.SetSFXOptionOnOff(0);
			ChangeSwitchUI(SFX, PlayerPrefsUtility.GetSFXOptionOnOff());
		}
		else
		{
			Debug.LogError("Set SFX has been assigned invalid value");
		}

		
	}
	
	private void OnMusicButtonClick()
	{
		if(PlayerPrefsUtility.GetMusicOptionOnOff() == 0){
			PlayerPrefsUtility.SetMusicOptionOnOff(1);
			ChangeSwitchUI(music, PlayerPrefsUtility.GetMusicOptionOnOff());
			
			// Training is not in this check, so turning music on there starts the main menu track.
			if(Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_GAME_PLAY || Application.loadedLevelName == GP8Strings.RESOURCE_LEVEL_NAME_FOR_SURVIVAL_MODE)				
				GameplaySoundControllerScript.PlayGameplayBgMusic();
			else
				GameplaySoundControllerScript.PlayMainMenuBgMusic();			
		}
		else if(PlayerPrefsUtility.GetMusicOptionOnOff() == 1){
			PlayerPrefsUtility.SetMusicOptionOnOff(0);
			GameplaySoundControllerScript. StopAllAudioSourcesForMusics();
			ChangeSwitchUI(music, PlayerPrefsUtility.GetMusicOptionOnOff());
		}
		else
		{
			Debug.LogError("Set Music has been assigned invalid value");
		}
	}
}
