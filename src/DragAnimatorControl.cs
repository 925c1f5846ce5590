/*
 * Lets the player move four on-screen control buttons by dragging matching windows, and saves each
 * window's local x and y in PlayerPrefs. Submit saves the window positions and Reset writes fixed
 * defaults. Both then call AllocatePosition, which copies the saved coordinates onto the buttons
 * and the windows. Start applies any saved layout at load, and SettingsScript opens the drag panel
 * and calls AllocatePosition whenever auto-target is toggled. Placement happens only in the
 * gameplay level, so in other scenes Submit only stores values.
 */
using UnityEngine;

public class DragAnimatorControl : MonoBehaviour {
	
	public GameObject AttractWindow;
	public GameObject AttractButton;
	public GameObject FireWindow;
	public GameObject FireButton;
	public GameObject MissileWindow;
	public GameObject MissileButton;
	public GameObject AccelerationWindow;
	public GameObject AccelerationButton;
	public GameObject DragControlPanel;
	/// <summary>
	/// Submit reactivates every one of these objects as it closes the drag panel.
	/// </summary>
	public GameObject[] AmmonhealthObjects;
	
	void  Start ()
	{
		AllocatePosition();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnSubmitButtonClick()
	{
		// The window positions are the source of the layout; the buttons are moved to them
		// afterwards.
		PlayerPrefs.SetFloat("attractxpos", AttractWindow.transform.localPosition.x);
		// Stored y is the window's y; a window at y 100 saves 100, and AllocatePosition then
		// places both window and button at 100.
		PlayerPrefs.SetFloat("attractypos", AttractWindow.transform.localPosition.y);
		PlayerPrefs.SetFloat("firexpos", FireWindow.transform.localPosition.x);
		PlayerPrefs.SetFloat("fireypos", FireWindow.transform.localPosition.y);
		PlayerPrefs.SetFloat("missilexpos", MissileWindow.transform.localPosition.x);
		PlayerPrefs.SetFloat("missileypos", MissileWindow.transform.localPosition.y);
		PlayerPrefs.SetFloat("accelerationxpos", AccelerationWindow.transform.localPosition.x);
		PlayerPrefs.SetFloat("accelerationypos", AccelerationWindow.transform.localPosition.y);
		// Buttons and windows are set from the values just saved, so a window dragged to x -50
		// leaves its button at x -50 too.
		AllocatePosition();
		foreach(GameObject child in AmmonhealthObjects)
		{
			child.SetActive(true);
		}
		DragControlPanel.SetActive(false);
	}
	
	public void OnResetButtonClick()
	{
		PlayerPrefs.SetFloat("attractxpos", -90.36f);
		PlayerPrefs.SetFloat("attractypos", 213f);
		PlayerPrefs.SetFloat("firexpos", -98.39188f);
		PlayerPrefs.SetFloat("fireypos", 100.6259f);
		PlayerPrefs.SetFloat("missilexpos", -190.0f);
		PlayerPrefs.SetFloat("missileypos", 178.7f);
		PlayerPrefs.SetFloat("accelerationxpos", -202.8f);
		PlayerPrefs.SetFloat("accelerationypos",56.0f);
		
		// Windows are placed here directly, so the reset shows even outside the gameplay level,
		// where AllocatePosition does nothing. In gameplay, AllocatePosition then moves the
		// buttons to match.
		AttractWindow.transform.localPosition = new Vector3(PlayerPrefs.GetFloat("attractxpos"),PlayerPrefs.GetFloat("attractypos"),0);
		FireWindow.transform.localPosition = new Vector3(PlayerPrefs.GetFloat("firexpos"),PlayerPrefs.GetFloat("fireypos"),0);
		MissileWindow.transform.localPosition = new Vector3(PlayerPrefs.GetFloat("missilexpos"),PlayerPrefs.GetFloat("missileypos"),0);
		AccelerationWindow.transform.localPosition = new Vector3(PlayerPrefs.GetFloat("accelerationxpos"),PlayerPrefs.GetFloat("accelerationypos"),0);
		AllocatePosition();
	}
	
	public void AllocatePosition()
	{
		// In any other scene, nothing is moved.
		if(Application.loadedLevelName==GP8Strings.RESOURCE_LEVEL_NAME_FOR_GAME_PLAY)
		{
			// Buttons are looked up by name on every call, replacing whatever the inspector fields
			// held. GameObject.Find returns only active objects.
			AttractButton = GameObject.Find("Button-Attract");
			FireButton = GameObject.Find("Button-Fire");
			MissileButton = GameObject.Find("Button-Missile");
			AccelerationButton = GameObject.Find("Button-Acceleration");	
			// Any one x key is enough to apply the whole layout. A missing key reads as 0, so if
			// only attractxpos exists, the fire button goes to (0, 0, 0).
			if(PlayerPrefs.HasKey("attractxpos")||PlayerPrefs.HasKey("firexpos")||PlayerPrefs.HasKey("missilexpos")||PlayerPrefs.HasKey("accelerationxpos"))
			{
				Debug.Log(PlayerPrefs.GetFloat("attractxpos").ToString());
				AttractButton.transform.localPosition = new Vector3(PlayerPrefs.GetFloat("attractxpos"),PlayerPrefs.GetFloat("attractypos"),0);
				FireButton.transform.localPosition = new Vector3(PlayerPrefs.GetFloat("firexpos"),PlayerPrefs.GetFloat("fireypos"),0);
				MissileButton.transform.localPosition = new Vector3(PlayerPrefs.GetFloat("missilexpos"),PlayerPrefs.GetFloat("missileypos"),0);
				AccelerationButton.transform.localPosition = new Vector3(PlayerPrefs.GetFloat("accelerationxpos"),PlayerPrefs.GetFloat("accelerationypos"),0);
				AttractWindow.transform.localPosition = new Vector3(PlayerPrefs.GetFloat("attractxpos"),PlayerPrefs.GetFloat("attractypos"),0);
				FireWindow.transform.localPosition = new Vector3(PlayerPrefs.GetFloat("firexpos"),PlayerPrefs.GetFloat("fireypos"),0);
				MissileWindow.transform.localPosition = new Vector3(PlayerPrefs.GetFloat("missilexpos"),PlayerPrefs.GetFloat("missileypos"),0);
				AccelerationWindow.transform.localPosition = new Vector3(PlayerPrefs.GetFloat("accelerationxpos"),PlayerPrefs.GetFloat("accelerationypos"),0);
			}
		}
	}
}
