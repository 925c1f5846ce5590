/*
 * Exposes label fields for a single leaderboard entry's rank, level, xp, kills and name; every
 * lifecycle method body is empty.
 */
using UnityEngine;
using P31RestKit.MiniJSON;

public class LeaderboardsUserHandler : MonoBehaviour {

	public UILabel rank ;
	public UILabel level ;
	public UILabel xp ;
	public UILabel kills ;
	public UILabel name;

	private bool isDataLoaded;
    private bool isLevelLoaded;

    void OnEnable() {
	
	}
	
	void OnDisable() {
	
	}
	
	void Awake() {
		
	}
	
	void Start () {

	}

	void Update () {
	
	}
}
