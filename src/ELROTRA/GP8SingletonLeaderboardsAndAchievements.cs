/*
 * Singleton that creates the leaderboard and achievement event-listener and manager prefabs as its
 * children in Awake. In Start, it activates Google Play Games and authenticates the player once
 * per launch.
 */
using UnityEngine;
using ELROTRA;

namespace ELROTRA
{
	//This class is a instance of Generic ThreadSafe Singleton Pattern
	public class GP8SingletonLeaderboardsAndAchievements : SingletonBase<GP8SingletonLeaderboardsAndAchievements>{
	
		private GP8SingletonLeaderboardsAndAchievements(){}
		
	[HideInInspector]
		private GameObject leaderboardsAndAchievementsEventListener;
	[HideInInspector]
		private GameObject leaderboardsAndAchievementsManager;
	 
		void Awake () 
		{
			leaderboardsAndAchievementsEventListener = Instantiate(GP8ResourceUtility.LeaderboardsAndAchievementsEventListenerPrefab()) as GameObject;
			// Parenting ties the listener's lifetime to this object.
			leaderboardsAndAchievementsEventListener.transform.parent = gameObject.transform;
			
			leaderboardsAndAchievementsManager = Instantiate(GP8ResourceUtility.LeaderboardsAndAchievementsManagerPrefab()) as GameObject;
			// Parenting ties the manager's lifetime to this object.
			leaderboardsAndAchievementsManager.transform.parent = gameObject.transform;
		}
	
	
		void Start()
		{
			if(Constants.CheckGameCenterActivationAtLaunch)
			{
				//Log game center activation activity
				GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
				// Activate registers Play Games as the active social platform before the
				// authentication helper runs.
				GooglePlayGames.PlayGamesPlatform.Activate();
				
				//Authenticate Game Center player for access game center services
				GP8UtilityLeaderboardsAndAchievements.AuthenticatePlayerForLeaderboardsAndAchievements();
				// Clearing the static flag stops later Start calls in this run from activating and
				// authenticating again.
				Constants.CheckGameCenterActivationAtLaunch = false;
			}
		}

	}
}
