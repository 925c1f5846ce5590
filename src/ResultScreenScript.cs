/*
 * Shows the end-of-round result panel for both a won and a failed mission, driven by two static
 * events subscribed while the component is enabled. On a win, ShowResultScreen works out this
 * round's coins, emeralds and XP from constants and stored progress, starts an online score post,
 * then ShowResultScreenAfterAnimation saves the rewards, unlocks the next objective, updates the
 * XP bar and fills the labels. On a loss, a fixed coin reward is saved after a delay. Mission,
 * galaxy and objective numbers are cached in Start and shared by every later step, and the buttons
 * leave the scene through the loading scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using MiniJSON;
using UnityEngine;

public class ResultScreenScript : MonoBehaviour {
	
	/// <summary>
	/// Result_Panel is switched on to show either outcome; ExperienceObject must carry the
	/// ExperienceXP component that ChangeXPLevel looks up.
	/// </summary>
	public GameObject Result_Panel,HelthBarGameObject,ExperienceObject;
	public UISprite ResultStatusSprite;
	public UILabel coinsForThisRound, HealthCoinLabel, TotalCoinsLabel, EmeraldsLabel, MissionNameLabel, ObjectiveNumLabel, XpEarnedThisLevelLabel,LevelLabel,UserXpLabel,RequiredXpLabel;
    public UISprite XPLevel;
	/// <summary>
	/// Every entry is deactivated whenever a result, won or failed, is shown.
	/// </summary>
	public GameObject[] HidePanels;
	/// <summary>
	/// Filled by ShowResultScreen and shown by ShowResultScreenAfterAnimation; the failed path
	/// leaves them untouched.
	/// </summary>
	public int coinsRewardForThisRound,healthRewardForThisRound;
	/// <summary>
	/// totalRewardForCoins is this round's coins plus the health bonus; totalEmeraldReward is the
	/// stored emerald balance plus this round's emeralds, ready to be saved.
	/// </summary>
	public int totalRewardForCoins, emeraldRewardForThisRound, totalEmeraldReward;
	/// <summary>
	/// Stored XP plus this round's XP; it is both saved and posted to the score server.
	/// </summary>
	public int XPTotalAfterEarned;
    public int XPEarnedThisRound;
    /// <summary>
    /// 1 the first time an objective is won, 0.5 on later wins.
    /// </summary>
    private float xpmultiplier;
    private ExperienceXP experienceXP;
	private int number_of_kills;
	/// <summary>
	/// Holds three leaderboard ids, used for XP, user level and kill count, in that order.
	/// </summary>
	private string[] LeaderBoardsIds = new string[3]; 
	/// <summary>
	/// Cached in Start; the save, unlock and label code all read these rather than the stored
	/// prefs.
	/// </summary>
	private int MissionNum, GalaxyNum, ObjectiveNum;

	/// <summary>
	/// Stored coin balance plus this round's total reward, written by SaveRewardsinPrefs.
	/// </summary>
	int totalUserCoins;
	/// <summary>
	/// XP threshold of the level after the current one, set in ChangeXPLevel and used for the "XP
	/// NEEDED" label.
	/// </summary>
	private int maxXpOnUserLevel;

    /// <summary>
    /// The user row and the four friend rows stay hidden until score data for them comes back from
    /// the server.
    /// </summary>
    public GameObject userParent;
    public UILabel userName, userRank, userScore;
    public UITexture userDP;

    public GameObject friend1Parent;
    public UILabel friend1Name, friend1Score;
    public UITexture friend1Sprite;

    public GameObject friend2Parent;
    public UILabel friend2Name, friend2Score;
    public UITexture friend2Sprite;

    public GameObject friend3Parent;
    public UILabel friend3Name, friend3Score;
    public UITexture friend3Sprite;

    public GameObject friend4Parent;
    public UILabel friend4Name, friend4Score;
    public UITexture friend4Sprite;

	// Use this for initialization
	void Start () {
		// This is the stored running total of kills, not only this round's.
		number_of_kills = PlayerPrefs.GetInt("TotalKills");
		LeaderBoardsIds[0] = GP8Strings.GAME_CENTER_IDS[0];
		LeaderBoardsIds[1] = GP8Strings.GAME_CENTER_IDS[1];
		LeaderBoardsIds[2] = GP8Strings.GAME_CENTER_IDS[2];
		// Both event handlers rely on these cached numbers, so Start must have run before either
		// event fires.
		MissionNum = PlayerPrefsUtility.GetMissionNumber ();
		GalaxyNum = PlayerPrefsUtility.GetLastSelectedGalaxy ();
		ObjectiveNum = PlayerPrefsUtility.GetObjectiveNumber ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnEnable()
	{
		// The events are static, so each handler is added here and removed in OnDisable; without
		// the removal a disabled or destroyed screen would still be called.
		CommunicationScript.ShowResultDelegateListener += ShowResultScreen;
		SU_laserHelper.PlayerDeadShowResultListener += MisionFailedEvent;
	}
	void OnDisable()
	{
		CommunicationScript.ShowResultDelegateListener -= ShowResultScreen;
		SU_laserHelper.PlayerDeadShowResultListener -= MisionFailedEvent;
	}
	
	/// <summary>
	/// Computes every reward value before anything is saved, so the "played" check below still sees
	/// the state from before this win.
	/// </summary>
	public void ShowResultScreen()
	{
		ResultStatusSprite.spriteName = "Results_mission accomplished";
        // int.Parse throws if the constant is not a whole-number string, which would stop the
        // result screen from showing.
        coinsRewardForThisRound = int.Parse(Constants.VALUE_OBJECTIVE_COINS);
        healthRewardForThisRound = Mathf.RoundToInt(Constants.HEALTH_BAR_VALUE_F);
        totalRewardForCoins = coinsRewardForThisRound + healthRewardForThisRound;
        // For example, a balance of 500 with 200 objective coins and a health bonus of 38 gives
        // 238 this round and 738 to save.
        totalUserCoins = PlayerPrefsUtility.GetTotalCoins() + totalRewardForCoins;
        emeraldRewardForThisRound = int.Parse(Constants.VALUE_OBJECTIVE_EMERALD);
		totalEmeraldReward = PlayerPrefsUtility.GetTotalEmeralds() + emeraldRewardForThisRound;
        // SaveRewardsinPrefs, and the failed path too, set this flag to 1, so only the first win
        // of an objective earns full XP.
        if (PlayerPrefsUtility.GetIsObjectivePlayed(GalaxyNum, MissionNum, ObjectiveNum) == 0)
        {
            xpmultiplier = 1;
        }
        else
        {
            xpmultiplier = 0.5f;
        }
        // For example, an objective worth 100 XP gives 100 on a first win and 50 on a replay;
        // RoundToInt rounds halves to the even integer, so 75 XP on a replay gives 38.
        XPEarnedThisRound = Mathf.RoundToInt(int.Parse(Constants.VALUE_OBJECTIVE_XP) * xpmultiplier);
        XPTotalAfterEarned = PlayerPrefsUtility.GetXPLevel() + XPEarnedThisRound;

        // Started by name, so renaming the method breaks this silently; the request runs alongside
        // the panel setup below and does not delay it.
        StartCoroutine("PostScoreToServer");
		ShowResultScreenAfterAnimation();
	}

    /// <summary>
    /// Works only when logged in to Facebook, and runs a chain of requests in which each step runs
    /// only if the one before it succeeded: post the total XP, read back the user's own score and
    /// rank, fetch the user's picture, then read friends' scores and fetch their pictures. Any
    /// failure is logged and ends that branch, leaving its rows hidden.
    /// </summary>
    private IEnumerator PostScoreToServer()
    {
        if (FB.IsLoggedIn)
        {
            // Posts the total XP after this round, not just the XP earned this round.
            string postScoreUrl = Constants.FACEBOOK_BASE_URL + "postGameScore?player=" + PlayerPrefs.GetString(Constants.KEY_FACEBOOK_ID) + "&score=" + XPTotalAfterEarned.ToString();
            Debug.Log("Final postScoreUrl: " + postScoreUrl);
            WWW postScoreRequest = new WWW(postScoreUrl);
            yield return postScoreRequest;
            if (!string.IsNullOrEmpty(postScoreRequest.error))
            {
                Debug.Log("Post score failed with error: " + postScoreRequest.error);
            }
            else
            {
                Debug.Log("Post score success: " + postScoreRequest.text);
                string getMyScoreUrl = Constants.FACEBOOK_BASE_URL + "getMyScore?player=" + PlayerPrefs.GetString(Constants.KEY_FACEBOOK_ID);
                Debug.Log("Final getMyScoreUrl: " + getMyScoreUrl);
                WWW getMyScoreRequest = new WWW(getMyScoreUrl);
                yield return getMyScoreRequest;
                if (!string.IsNullOrEmpty(getMyScoreRequest.error))
                {
                    Debug.Log("Get my score failed with error: " + getMyScoreRequest.error);
                }
                else
                {
                    Debug.Log("Get my score success: " + getMyScoreRequest.text);
                    // Own fields are read with ToString, so numbers or strings in the JSON both
                    // work; a missing key throws and ends the coroutine.
                    var myData = Json.Deserialize(getMyScoreRequest.text) as Dictionary<string, object>;
                    string myId = myData["player"].ToString();
                    string myScore = myData["score"].ToString();
                    string myRank = myData["rank"].ToString();
                    string myName = myData["playerName"].ToString();

                    userParent.SetActive(true);
                    userName.text = myName;
                    userRank.text = "RANK " + myRank;
                    userScore.text = myScore + " XP";

                    // With redirect=0 the Graph picture endpoint returns JSON describing the
                    // image, so a second request to data.url is needed to download the texture
                    // itself.
                    string myImageUrl = "https://graph.facebook.com/" + myId + "/picture?type=large&redirect=0";
                    WWW myImageGraphRequest = new WWW(myImageUrl);
                    yield return myImageGraphRequest;
                    if (!string.IsNullOrEmpty(myImageGraphRequest.error))
                    {
                        Debug.Log("Could not fetch own User Image due to: " + myImageGraphRequest.error);
                    }
                    else
                    {
                        var myImageData = Json.Deserialize(myImageGraphRequest.text) as Dictionary<string, object>;
                        Dictionary<string, object> myImageLinkWithData = myImageData["data"] as Dictionary<string, object>;
                        string myImageLink = (string)myImageLinkWithData["url"];
                        WWW myImageRequest = new WWW(myImageLink);
                        yield return myImageRequest;
                        if (!string.IsNullOrEmpty(myImageRequest.error))
                            Debug.Log("Could not get user facebook image: " + myImageRequest.error);
                        else
                        {
                            userDP.mainTexture = myImageRequest.texture;
                        }
                    }

                    Debug.Log("My ID: " + myId + " My Score: " + myScore + " My Rank: " + myRank);

                    string getFriendsScoreUrl = Constants.FACEBOOK_BASE_URL + "getFriendsGameScore?player=" + PlayerPrefs.GetString(Constants.KEY_FACEBOOK_ID);
                    Debug.Log("Final getFriendsScoreUrl: " + getFriendsScoreUrl);
                    WWW getFriendsScoreRequest = new WWW(getFriendsScoreUrl);
                    yield return getFriendsScoreRequest;
                    if (!string.IsNullOrEmpty(getFriendsScoreRequest.error))
                    {
                        Debug.Log("Get my friends score failed with error: " + getFriendsScoreRequest.error);
                    }
                    else
                    {
                        // Friend entries are read with string casts, so the server must send
                        // player, playerName and score as JSON strings.
                        var friendsData = Json.Deserialize(getFriendsScoreRequest.text) as Dictionary<string, object>;
                        var friends = friendsData["gameScore"] as List<object>;
                        if (friends is List<object>)
                        {
                            List<string> facebook_ids = new List<string>();
                            List<string> friendName = new List<string>();
                            List<string> friendScore = new List<string>();


                            // Only the first four entries are shown, one per on-screen slot; fewer
                            // entries leave the remaining slots hidden.
                            for (int i = 0; i < Mathf.Min(friends.Count, 4); i++)
                            {
                                Dictionary<string, object> friend = friends[i] as Dictionary<string, object>;

                                string friendsID = (string)friend["player"];
                                string friendsName = (string)friend["playerName"];
                                string friendsScore = (string)friend["score"];

                                facebook_ids.Add((string)friend["player"]);
                                friendName.Add((string)friend["playerName"]);
                                friendScore.Add((string)friend["score"]);


                                // The index picks the slot, and each case waits for its two image
                                // requests, so slots appear one after another in list order.
                                switch (i)
                                {
                                    case 0:
                                        friend1Parent.SetActive(true);
                                        friend1Name.text = friendsName;
                                        friend1Score.text = friendsScore + " XP";

                                        string fbFriendImageUrl1 = "https://graph.facebook.com/" + friendsID + "/picture?type=large&redirect=0";
                                        WWW fbFriendImageRequest1 = new WWW(fbFriendImageUrl1);
                                        yield return fbFriendImageRequest1;
                                        if (!string.IsNullOrEmpty(fbFriendImageRequest1.error))
                                        {
                                            Debug.Log("Could not fetch User " + i + " Image due to: " + fbFriendImageRequest1.error);
                                        }
                                        else
                                        {
                                            var fbFriend1ImageData = Json.Deserialize(fbFriendImageRequest1.text) as Dictionary<string, object>;
                                            var fbFriend1ImageLink = fbFriend1ImageData["data"] as Dictionary<string, object>;
                                            string fbimagelink1 = (string)fbFriend1ImageLink["url"];

                                            WWW fbUserImageReq1 = new WWW(fbimagelink1);
                                            yield return fbUserImageReq1;
                                            if (!string.IsNullOrEmpty(fbUserImageReq1.error))
                                                Debug.Log("Could not get user facebook image: " + fbUserImageReq1.error);
                                            else
                                            {
                                                friend1Sprite.mainTexture = fbUserImageReq1.texture;
                                            }
                                        }
                                        break;
                                    case 1:
                                        friend2Parent.SetActive(true);
                                        friend2Name.text = friendsName;
                                        friend2Score.text = friendsScore + " XP";

                                        string fbFriendImageUrl2 = "https://graph.facebook.com/" + friendsID + "/picture?type=large&redirect=0";
                                        WWW fbFriendImageRequest2 = new WWW(fbFriendImageUrl2);
                                        yield return fbFriendImageRequest2;
                                        if (!string.IsNullOrEmpty(fbFriendImageRequest2.error))
                                        {
                                            Debug.Log("Could not fetch User " + i + " Image due to: " + fbFriendImageRequest2.error);
                                        }
                                        else
                                        {
                                            var fbFriend2ImageData = Json.Deserialize(fbFriendImageRequest2.text) as Dictionary<string, object>;
                                            var fbFriend2ImageLink = fbFriend2ImageData["data"] as Dictionary<string, object>;
                                            string fbimagelink2 = (string)fbFriend2ImageLink["url"];

                                            WWW fbUserImageReq2 = new WWW(fbimagelink2);
                                            yield return fbUserImageReq2;
                                            if (!string.IsNullOrEmpty(fbUserImageReq2.error))
                                                Debug.Log("Could not get user facebook image: " + fbUserImageReq2.error);
                                            else
                                            {
                                                friend2Sprite.mainTexture = fbUserImageReq2.texture;
                                            }
                                        }
                                        break;
                                    case 2:
                                        friend3Parent.SetActive(true);
                                        friend3Name.text = friendsName;
                                        friend3Score.text = friendsScore + " XP";

                                        string fbFriendImageUrl3 = "https://graph.facebook.com/" + friendsID + "/picture?type=large&redirect=0";
                                        WWW fbFriendImageRequest3 = new WWW(fbFriendImageUrl3);
                                        yield return fbFriendImageRequest3;
                                        if (!string.IsNullOrEmpty(fbFriendImageRequest3.error))
                                        {
                                            Debug.Log("Could not fetch User " + i + " Image due to: " + fbFriendImageRequest3.error);
                                        }
                                        else
                                        {
                                            var fbFriend3ImageData = Json.Deserialize(fbFriendImageRequest3.text) as Dictionary<string, object>;
                                            var fbFriend3ImageLink = fbFriend3ImageData["data"] as Dictionary<string, object>;
                                            string fbimagelink3 = (string)fbFriend3ImageLink["url"];

                                            WWW fbUserImageReq3 = new WWW(fbimagelink3);
                                            yield return fbUserImageReq3;
                                            if (!string.IsNullOrEmpty(fbUserImageReq3.error))
                                                Debug.Log("Could not get user facebook image: " + fbUserImageReq3.error);
                                            else
                                            {
                                                friend3Sprite.mainTexture = fbUserImageReq3.texture;
                                            }
                                        }
                                        break;
                                    case 3:
                                        friend4Parent.SetActive(true);
                                        friend4Name.text = friendsName;
                                        friend4Score.text = friendsScore + " XP";

                                        string fbFriendImageUrl4 = "https://graph.facebook.com/" + friendsID + "/picture?type=large&redirect=0";
                                        WWW fbFriendImageRequest4 = new WWW(fbFriendImageUrl4);
                                        yield return fbFriendImageRequest4;
                                        if (!string.IsNullOrEmpty(fbFriendImageRequest4.error))
                                        {
                                            Debug.Log("Could not fetch User " + i + " Image due to: " + fbFriendImageRequest4.error);
                                        }
                                        else
                                        {
                                            var fbFriend4ImageData = Json.Deserialize(fbFriendImageRequest4.text) as Dictionary<string, object>;
                                            var fbFriend4ImageLink = fbFriend4ImageData["data"] as Dictionary<string, object>;
                                            string fbimagelink4 = (string)fbFriend4ImageLink["url"];

                                            WWW fbUserImageReq4 = new WWW(fbimagelink4);
                                            yield return fbUserImageReq4;
                                            if (!string.IsNullOrEmpty(fbUserImageReq4.error))
                                                Debug.Log("Could not get user facebook image: " + fbUserImageReq4.error);
                                            else
                                            {
                                                friend4Sprite.mainTexture = fbUserImageReq4.texture;
                                            }
                                        }
                                        break;
                                }
                                Debug.Log("Friend ID: " + friend["player"]);
                                Debug.Log("Friend Score: " + friend["score"]);
                            }
                        }
                    }
                }
            }
        }
        // Ends the coroutine the same way whether or not the player is logged in.
        yield return null;
    }

	/// <summary>
	/// The order matters: rewards are saved before ChangeXPLevel so the level is worked out from
	/// the new XP, and ChangeXPLevel must run before the "XP NEEDED" label because it sets
	/// maxXpOnUserLevel.
	/// </summary>
	private void ShowResultScreenAfterAnimation()
	{
		GP8UtilityAdvertisement.ShowBannerAds (false);
		GP8UtilityAdvertisement.ShowInterstitial("Result");
		// Resets the thruster power-up choice so it does not carry into the next round.
		Constants.POWER_UPS_THRUSTER_SELECTED = false;
		SaveRewardsinPrefs ();
		Result_Panel.SetActive(true);
		ChangeXPLevel();
		// Posted after the save and the level change, so this round's XP and level are part of
		// them; the kills were read in Start.
		GP8UtilityLeaderboardsAndAchievements.PostDataToLeaderboards (PlayerPrefsUtility.GetXPLevel (), LeaderBoardsIds [0]);
		GP8UtilityLeaderboardsAndAchievements.PostDataToLeaderboards (PlayerPrefsUtility.GetUserLevel (), LeaderBoardsIds [1]);
		GP8UtilityLeaderboardsAndAchievements.PostDataToLeaderboards (number_of_kills, LeaderBoardsIds [2]);
        coinsForThisRound.text = " +" + coinsRewardForThisRound.ToString();
        HealthCoinLabel.text = " +" + healthRewardForThisRound.ToString();
        TotalCoinsLabel.text = " +" + totalRewardForCoins.ToString();
		EmeraldsLabel.text = " +" + emeraldRewardForThisRound.ToString();
        XpEarnedThisLevelLabel.text = " +" + XPEarnedThisRound.ToString();
		MissionNameLabel.text = GetMissionName();
		// Objectives are stored from 0 but shown from 1; the user level is shown the same way.
		ObjectiveNumLabel.text = "Objective " + (ObjectiveNum + 1).ToString ();
		LevelLabel.text = "Level: " + (PlayerPrefsUtility.GetUserLevel () + 1).ToString ();
		// For example, a next-level threshold of 1000 with 750 stored XP shows "XP NEEDED: 250".
		RequiredXpLabel.text = "XP NEEDED: " + (maxXpOnUserLevel - (PlayerPrefsUtility.GetXPLevel ()));
		UserXpLabel.text = "CURRENT XP: " + PlayerPrefsUtility.GetXPLevel ().ToString ();

		foreach(GameObject obj in HidePanels)
		{
			obj.SetActive(false);
		}	
	}
	
	/// <summary>
	/// Saves the three totals, marks the objective played, then unlocks one next step: the next
	/// objective in the same mission, else objective 0 of the next mission, else the first mission
	/// of the next galaxy. For example, galaxy 0, mission 2, objective 1 unlocks objective 2;
	/// galaxy 0, mission 2, objective 2 unlocks mission 3. Galaxy 2, mission 4, objective 2 matches
	/// no branch, so nothing is unlocked.
	/// </summary>
	public void SaveRewardsinPrefs()
	{
		PlayerPrefsUtility.SetTotalCoins (totalUserCoins);
		PlayerPrefsUtility.SetTotalEmeralds (totalEmeraldReward);
		PlayerPrefsUtility.SetXPLevel (XPTotalAfterEarned);

		// Setting this after ShowResultScreen has read it is what makes later wins of this
		// objective earn half XP.
		PlayerPrefsUtility.SetIsObjectivePlayed (GalaxyNum, MissionNum, ObjectiveNum, 1);	
		if (((ObjectiveNum <= 1) && (MissionNum <= 4) && (GalaxyNum <=2)))
		{
			PlayerPrefsUtility.SetIsObjectiveLocked(GalaxyNum,MissionNum,(ObjectiveNum +1), 0);
		}
		else if (((ObjectiveNum >= 2) && (MissionNum <= 3) && (GalaxyNum <=2)))
		{
			PlayerPrefsUtility.SetIsObjectiveLocked(GalaxyNum,(MissionNum + 1),0,0);
		}
		else if (((ObjectiveNum >= 2) && (MissionNum >= 4) && (GalaxyNum <=1)))
		{
			PlayerPrefsUtility.SetIsObjectiveLocked((GalaxyNum + 1), 0,0,0);
		}
	}
	
	/// <summary>
	/// Posts a feed story only while logged in to Facebook; otherwise the button does nothing.
	/// </summary>
	public void Share()
	{
		if (FB.IsLoggedIn) 
        {
            FB.Feed (string.Empty, "https://itunes.apple.com/us/app/battle-galaxies-space-conquest/id924864101?ls=1&mt=8)","I’m having a blast here playing this Game… Would you like to join me?", "Battle Of Galaxies - Space Conquest" ,string.Empty , "http://media.example/final-icon.png",string.Empty,string.Empty,string.Empty,string.Empty,null,null);
		}
	}

	/// <summary>
	/// Reads the stored mission and galaxy numbers rather than the cached fields, so it also works
	/// as a static call. Galaxies take five letters each starting from 'A' (65): galaxy 1, mission
	/// 2 gives 65 + 2 + 5 = 72, so "Mission H".
	/// </summary>
	public static string  GetMissionName()
	{
		int MissionNum = PlayerPrefsUtility.GetMissionNumber ();
		int GalaxyNum = PlayerPrefsUtility.GetLastSelectedGalaxy();
		return "Mission " + (char)(65 + MissionNum + (GalaxyNum * 5));
	}

    /// <summary>
    /// ChangeLevelAccordingXP must run before the level is read, so the threshold lookup uses the
    /// level that includes this round's XP.
    /// </summary>
    void ChangeXPLevel()
    {
        experienceXP = ExperienceObject.GetComponent<ExperienceXP>();
        experienceXP.ChangeLevelAccordingXP();
        StartCoroutine("AnimateSprite");
        // Indexes one past the current level, so the level table needs an entry for the level
        // after the player's.
        maxXpOnUserLevel = experienceXP.LevelAccrodingXP[PlayerPrefsUtility.GetUserLevel() + 1];
    }

    /// <summary>
    /// Fills the XP bar in steps of 0.05 every 0.05 seconds, re-reading the target each step; since
    /// it only stops once the fill exceeds the target, it ends up to one step past it.
    /// </summary>
    IEnumerator AnimateSprite()
    {
        while (XPLevel.fillAmount <= experienceXP.ChangeXpAccordingWinning())
        {
            XPLevel.fillAmount = XPLevel.fillAmount + 0.05f;
            yield return new WaitForSeconds(0.05f);
        }
    }
    
    public void OnHomeButtonPressed()
	{
		GameplaySoundControllerScript.StopAllAudioSourcesForMusics();
		// Each button sets the target scene in KEY_LEVEL_TO_LOAD before opening the loading scene.
		Constants.KEY_LEVEL_TO_LOAD = GP8Strings.RESOURCE_LEVEL_NAME_FOR_MAIN_SCENE;
		Application.LoadLevel("loading");
	}
	public void OnRestartButtonPressed()
	{
		GP8UtilityAnalytics.AnalyticsLogEvent("Game Restart");
		GameplaySoundControllerScript.StopAllAudioSourcesForMusics();
		
		// Objectives 0 and 1 replay in the normal gameplay scene and objective 2 in survival mode;
		// any other value leaves the previous target in place.
		int objectiveNum = PlayerPrefsUtility.GetObjectiveNumber();
		if (objectiveNum == 0 || objectiveNum == 1)
		{
			Constants.KEY_LEVEL_TO_LOAD = GP8Strings.RESOURCE_LEVEL_NAME_FOR_GAME_PLAY;
		}
		else if (objectiveNum == 2)
		{
			Constants.KEY_LEVEL_TO_LOAD = GP8Strings.RESOURCE_LEVEL_NAME_FOR_SURVIVAL_MODE;
		}
		
		Application.LoadLevel("loading");
	}
	public void OnNextButtonPressed()
	{
		GameplaySoundControllerScript.StopAllAudioSourcesForMusics();
		Constants.KEY_LEVEL_TO_LOAD = GP8Strings.RESOURCE_LEVEL_NAME_FOR_LEVEL_MAP;
		Application.LoadLevel("loading");
	}
	public void OnShareButtonPressed()
	{
	}
	
	/// <summary>
	/// Invoke finds the method by name after 1.5 seconds, so renaming ShowMissionFailedScreen
	/// breaks this without a compile error.
	/// </summary>
	public void MisionFailedEvent()
	{
		Invoke ("ShowMissionFailedScreen",1.5f);
	}
	
	/// <summary>
	/// Shows fixed labels instead of computed rewards: a flat 100 coins, with no health bonus,
	/// emeralds or XP, and no unlock or leaderboard post.
	/// </summary>
	public void ShowMissionFailedScreen()
	{
		GP8UtilityAdvertisement.ShowInterstitial("Result");
		Constants.POWER_UPS_THRUSTER_SELECTED = false;
		ResultStatusSprite.spriteName = "Results_mission failed";
		Result_Panel.SetActive (true);
		coinsForThisRound.text = "+ 100";
		HealthCoinLabel.text = "0";
		TotalCoinsLabel.text = "+ 100";
		EmeraldsLabel.text = "0";
		XpEarnedThisLevelLabel.text = "0";
		MissionNameLabel.text = GetMissionName();
		ObjectiveNumLabel.text = "Objective " + (ObjectiveNum + 1).ToString ();
		SaveRewardsOnMissionFailed ();
		foreach(GameObject obj in HidePanels)
		{
			obj.SetActive(false);
		}	
	}
	
	/// <summary>
	/// Adds the same 100 coins shown on the labels and marks the objective played, so a later win
	/// of this objective earns only half XP.
	/// </summary>
	public void SaveRewardsOnMissionFailed()
	{
		PlayerPrefsUtility.SetTotalCoins (PlayerPrefsUtility.GetTotalCoins () + 100);
		PlayerPrefsUtility.SetIsObjectivePlayed (GalaxyNum, MissionNum, ObjectiveNum, 1);	
	}
}
