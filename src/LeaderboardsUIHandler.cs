/*
 * Holds arrays of UI labels for leaderboard names, xp, kills and level, and sends the player back
 * to the main scene when either onBack or onScreenTap is invoked. Every Unity lifecycle method
 * here is empty.
 */
using UnityEngine;
using P31RestKit.PowerHttp;
using MiniJSON;
using System.Collections.Generic;
 
public class LeaderboardsUIHandler : MonoBehaviour {
	public UILabel[] names ;
	public UILabel[] xp  ;
	public UILabel[] kills ;
    public UILabel[] level;
	
    private bool isLevelLoaded;
    private bool isElegableForLevelLoad;
    private int indexForLevels;
	private List<string> playerIds = new List<string>() ;
	void OnEnable() {
	}
	
	void OnDisable() {
	}
	
	void Awake() {
	
    }

    void onBack() {

        // Uses the same scene name as onScreenTap, so both exits lead to the same place.
        Application.LoadLevel(GP8Strings.RESOURCE_LEVEL_NAME_FOR_MAIN_SCENE);
    }

	void Start () {


    }

	void Update () {

    }

    void onScreenTap()
    {
        Application.LoadLevel(GP8Strings.RESOURCE_LEVEL_NAME_FOR_MAIN_SCENE);
    }



}
