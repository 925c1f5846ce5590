/*
 * Runs the main menu: it starts the music, leaderboard authentication and Facebook initialization,
 * slides five buttons in on staggered timers and turns the orbit images each frame. Login goes
 * from OnFacebookConnect through FB.Init, FB.Login and FBLoginCallback to OnLoggedIn. OnLoggedIn
 * chains the "/me" and "/me/friends" requests into RegisterUser, which grants 5000 coins when the
 * server reports a new player. loggedInSuccessfully is cleared during a login, and while it is
 * false the scene-opening handlers do nothing.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Facebook;
using MiniJSON;
public class MainMenuScript : ScenesBase
{
    public GameObject HangerButton,
                      LeaderBoardButton,
                      SettingButton,
                      StoreButton,
                      PlayButton;
    public GameObject orbit1, orbit3, orbit7, orbit8, orbit13, orbit14, orbit15;
    bool isFBLoggedInSuccessfullyCalled;
    /// <summary>
    /// Starts true so the menu works without Facebook. FBLoginCallback, OnHideUnity and
    /// RegisterUser's completion set it back to true.
    /// </summary>
    bool loggedInSuccessfully = true;

    public TopBarDetailScript _topbar;
    public UIButton _onFacebookLogin,
                    _onFacebookLogout;
    public PopupScript popupObject;
    public GameObject _OrbitPanel;

    void Start()
    {
        GP8UtilityAnalytics.AnalyticsLogEvent("Main Menu");
        if (PlayerPrefsUtility.IsAppLoadingForTheFirstTime())
        {
            PlayerPrefs.SetInt(GP8Strings.PREF_CURRENT_SHIP_NUMBER, 0);
        }
        GameplaySoundControllerScript.PlayMainMenuBgMusic();
        //---AUTHENTICATE TO LEADERBOARD AND ACHEIVEMENTS
        GP8UtilityLeaderboardsAndAchievements.AuthenticatePlayerForLeaderboardsAndAchievements();

        // This init callback only reflects an existing session and never prompts for login.
        FB.Init(OnFBInitSucessFromStart, OnHideUnity);
        // A second later, CheckForFBStatus sets the buttons from FB.IsLoggedIn again, whether or
        // not the init callback has arrived.
        Invoke("CheckForFBStatus", 1);

            // Delays grow by 0.2 s while durations shrink, so the buttons land close together:
            // 0.8+1.2, 1.0+1.0 and 1.2+0.8 give 2.0 s; 1.4+0.7 and 1.6+0.5 give 2.1 s.
            Invoke("MoveHanger", 0.8f);
            Invoke("MoveLeaderBoard", 1.0f);
            Invoke("MoveSetting", 1.2f);
            Invoke("MoveStore", 1.4f);
            Invoke("MovePlay", 1.6f);

    }
    void CheckForFBStatus()
    {
        if (FB.IsLoggedIn)
        {
            _onFacebookLogin.gameObject.SetActive(false);
            _onFacebookLogout.gameObject.SetActive(true);
        }
        else
        {
            _onFacebookLogin.gameObject.SetActive(true);
            _onFacebookLogout.gameObject.SetActive(false);
        }

    }
    void MoveHanger()
    {
        HangerButton.SetActive(true);
        iTween.MoveTo(HangerButton, iTween.Hash("path", iTweenPath.GetPath("path_hanger"), "time", 1.2f));
    }
    void MoveLeaderBoard()
    {
        LeaderBoardButton.SetActive(true);
        iTween.MoveTo(LeaderBoardButton, iTween.Hash("path", iTweenPath.GetPath("path_leaderboards"), "time", 1.0f));
    }
    void MoveSetting()
    {
        SettingButton.SetActive(true);
        iTween.MoveTo(SettingButton, iTween.Hash("path", iTweenPath.GetPath("path_setings"), "time", .8f));
    }
    void MoveStore()
    {
        StoreButton.SetActive(true);
        iTween.MoveTo(StoreButton, iTween.Hash("path", iTweenPath.GetPath("path_store"), "time", .7f));
    }
    void MovePlay()
    {
        PlayButton.SetActive(true);
        iTween.MoveTo(PlayButton, iTween.Hash("path", iTweenPath.GetPath("path_play"), "time", 0.5f));
    }
    void Update()
    {
        // Turns by fixed degrees per frame (0.6, 0.15, 0.2) with no Time.deltaTime scaling; orbit7
        // and orbit8 spin in opposite directions.
        orbit7.transform.localEulerAngles -= new Vector3(0, 0, 0.6f);
        orbit8.transform.localEulerAngles += new Vector3(0, 0, 0.6f);

        orbit13.transform.localEulerAngles += new Vector3(0, 0, 0.15f);
        orbit14.transform.localEulerAngles -= new Vector3(0, 0, .2f);
        //-------------KEYS-------------//
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            popupObject.ShowPopupWithYesNoButton(Constants.MessageForApplicationQuit);
            return;
        }
    }
    void OnDrawGizmos()
    {
    }

    #region Buttons OnClick
    void OpenHanger()
    {
        if (!loggedInSuccessfully)
        {
            return;
        }
        GP8UtilityAnalytics.AnalyticsLogEvent("Hangar");
        Constants.KEY_LEVEL_TO_LOAD = GP8Strings.RESOURCE_LEVEL_NAME_FOR_HANGER;
        Application.LoadLevel(GP8Strings.RESOURCE_LEVEL_NAME_FOR_LOADING_SCENE);
    }
    void OpenLeaderBoard()
    {
        GP8UtilityLeaderboardsAndAchievements.ShowGameCenterDefaultScreen();
    }
    void OpenStore()
    {
        if (!loggedInSuccessfully)
        {
            return;
        }
        GP8UtilityAnalytics.AnalyticsLogEvent("Store");
        Application.LoadLevel("Store");
    }
    void OpenLevelSelection()
    {
        if (!loggedInSuccessfully)
        {
            return;
        }
        // Resets the stored selection to galaxy 0, mission 0, objective 0. KEY_LEVEL_TO_LOAD tells
        // the loading scene which scene to load next.
        Utils.SetObjectiveData(0, 0, 0);
        Constants.KEY_LEVEL_TO_LOAD = GP8Strings.RESOURCE_LEVEL_NAME_FOR_LEVEL_MAP;
        Application.LoadLevel(GP8Strings.RESOURCE_LEVEL_NAME_FOR_LOADING_SCENE);
    }
    void OpenSetting()
    {
        if (!loggedInSuccessfully)
        {
            return;
        }
        GP8UtilityAnalytics.AnalyticsLogEvent("Settings");
        Application.LoadLevel(GP8Strings.RESOURCE_LEVEL_NAME_FOR_SETTINGS);
    }
    public void RateAndReview()
    {
        Application.OpenURL("market://details?id=com.elrotra.battle.of.galaxies");
    }
    
    public void OnFacebookConnect()
    {
        if (Utils.CheckForInternetConnectivity())
        {
            // isFBLoggedInSuccessfullyCalled blocks a second login attempt until logout or a failed
            // login clears it.
            if (!FB.IsLoggedIn && !isFBLoggedInSuccessfullyCalled)
            {
                // The menu's scene buttons stay inert until a login callback sets this back to
                // true.
                loggedInSuccessfully = false;
                isFBLoggedInSuccessfullyCalled = true;
                // This init callback goes on to FB.Login when no session exists.
                FB.Init(OnFBInitSucess, OnHideUnity);
            }
        }
    }
    void OnFBInitSucess()
    {
        if (!FB.IsLoggedIn)
        {
            
                GP8UtilityAnalytics.AnalyticsLogEvent("Facebook Login");
                FB.Login("email,publish_actions,public_profile,user_friends", FBLoginCallback);
            
        }
        else
        {
            OnLoggedIn();
        }
    }
    void OnFBInitSucessFromStart()
    {
        if (FB.IsLoggedIn)
        {
            OnLoggedIn();
        }
        else
        {
            _onFacebookLogin.gameObject.SetActive(true);
            _onFacebookLogout.gameObject.SetActive(false);
        }
    }
    void FBLoginCallback(FBResult result)
    {
        // Set true whatever the result, so a cancelled login still unlocks the menu.
        loggedInSuccessfully = true;
        Debug.Log("FBLoginCallback");
        Debug.Log("FBResult error: " + result.Error);
        if (FB.IsLoggedIn)
        {
            OnLoggedIn();
        }
        else
        {
            // Clearing the flag lets OnFacebookConnect try again.
            isFBLoggedInSuccessfullyCalled = false;
        }
    }
    void OnLoggedIn()
    {
        _onFacebookLogin.gameObject.SetActive(false);
        _onFacebookLogout.gameObject.SetActive(true);
        FB.API("/me", HttpMethod.GET, GetUserInfo);
    }
    void GetUserInfo(FBResult result)
    {
        // The response needs string "id" and "name" fields; a failed request or a missing key
        // ends the lookup here.
        Dictionary<string, object> dict = Json.Deserialize(result.Text) as Dictionary<string, object>;
        if (dict == null || !dict.ContainsKey("id") || !dict.ContainsKey("name"))
        {
            return;
        }
        string id = (string)dict["id"];
        string name = (string)dict["name"];
        // Only the first word is kept, so "First Last" becomes "First".
        string[] splitWords = name.Split(' ');
        name = splitWords[0];
        PlayerPrefs.SetString(Constants.KEY_FACEBOOK_ID, id);
        PlayerPrefs.SetString(Constants.KEY_FACEBOOK_NAME, name);
        Debug.Log("My First Name: " + name);
        // Requested after the id is stored, because GetFriendList reads it back from PlayerPrefs.
        FB.API("/me/friends", HttpMethod.GET, GetFriendList);
    }

    void GetFriendList(FBResult result)
    {
        Debug.Log("Friends: " + result.Text);
        string friendIds = string.Empty;
        string friendNames = string.Empty;
        Dictionary<string, object> dict = Json.Deserialize(result.Text) as Dictionary<string, object>;
        // Friends come from the "data" array; each entry needs "id" and "name". A failed request
        // counts as no friends, so the player is still registered.
        List<object> friends = new List<object>();
        if (dict != null && dict.ContainsKey("data"))
        {
            friends = dict["data"] as List<object>;
        }
        Debug.Log("Friend's Count: " + friends.Count);
        foreach (object friend in friends)
        {
            var friendData = friend as Dictionary<string, object>;
            string name = friendData["name"].ToString();
            string[] splitWords = name.Split(' ');
            name = splitWords[0];
            // Each entry leaves a trailing comma, so friends with ids a and b give "a,b,", which
            // is trimmed below.
            friendIds = friendIds + friendData["id"].ToString() + ",";
            friendNames = friendNames + name + ",";
            Debug.Log("Friend's Name: " + friendData["name"]);
            Debug.Log("Friend's First Name: " + name);
        }
        // With no friends both lists stay empty and are sent as empty values.
        if (!string.IsNullOrEmpty(friendIds))
        {
            friendIds = friendIds.TrimEnd(',');//Remove Last comma
        }
        if (!string.IsNullOrEmpty(friendNames))
        {
            friendNames = friendNames.TrimEnd(',');//Remove Last comma
        }
        StartCoroutine(RegisterUser(PlayerPrefs.GetString(Constants.KEY_FACEBOOK_ID), friendIds, friendNames));
    }
    /// <summary>
    /// Polls every 0.1 seconds by restarting itself until FB.IsLoggedIn turns false, then shows the
    /// login button.
    /// </summary>
    IEnumerator CheckForSuccussfulLogout()
    {
        if (FB.IsLoggedIn)
        {
            yield return new WaitForSeconds(.1f);
            StartCoroutine("CheckForSuccussfulLogout");
        }
        else
        {
            EnableFacebookButton();
        }
    }
    IEnumerator RegisterUser(string id, string friendIds, string friendNames)
    {
        // Each value is URL-escaped, so commas in the lists and spaces in names survive in the
        // query string.
        string url = Constants.FACEBOOK_BASE_URL + "postFBFriends?" +
                        "player=" + WWW.EscapeURL(id) +
                        "&playerName=" + WWW.EscapeURL(PlayerPrefs.GetString(Constants.KEY_FACEBOOK_NAME)) +
                        "&friendsWith=" + WWW.EscapeURL(friendIds) +
                        "&friendsName=" + WWW.EscapeURL(friendNames);
        Debug.Log("Final URL: " + url);
        WWW request = new WWW(url);
        yield return request;
        // Unlocked whether the request succeeded or failed.
        loggedInSuccessfully = true;
        if (!string.IsNullOrEmpty(request.error))
        {
            // Error
            Debug.Log("User registration failed with error: " + request.error);

        }
        else
        {
            // Success!

            Debug.Log("User registration state: " + request.text);
            //Get IsExist
            Dictionary<string, object> data = Json.Deserialize(request.text) as Dictionary<string, object>;
            // The reply's boolean "isExist" is false only on first registration, which adds 5000
            // coins and refreshes the top bar.
            bool isPlayerAlreadyExist = (bool)data["isExist"];
            Debug.Log("Player exist?: " + isPlayerAlreadyExist);
            //check for first time entry into the game
            if (!isPlayerAlreadyExist)
            {
                CashUtitlity.AddCoinsInTotal(5000);
                _topbar.UpdateTopBar();
            }

        }
    }
    void EnableFacebookButton()
    {
        _onFacebookLogin.gameObject.SetActive(true);
        _onFacebookLogout.gameObject.SetActive(false);
    }
    /// <summary>
    /// Called by the Facebook SDK as the game is hidden or shown. It pauses the game with timeScale
    /// 0 and resumes it with 1, and also unlocks the menu.
    /// </summary>
    void OnHideUnity(bool isGameShown)
    {
        loggedInSuccessfully = true;
        if (!isGameShown)
        {
            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
        }
    }
    public void OnLogoutFacebook()
    {
        GP8UtilityAnalytics.AnalyticsLogEvent("Facebook Logout");
        if (Utils.CheckForInternetConnectivity())
        {
            if (FB.IsLoggedIn)
            {
                FB.Logout();
                isFBLoggedInSuccessfullyCalled = false;
                // Swaps the buttons only after FB.IsLoggedIn reports false.
                StartCoroutine("CheckForSuccussfulLogout");
            }
        }
    }


    #endregion
    void OnApplicationPause(bool pause)
    {
        // On resume, the login and logout buttons are set again from the current session.
        if (!pause)
        {
            if (FB.IsLoggedIn)
            {
                _onFacebookLogin.gameObject.SetActive(false);
                _onFacebookLogout.gameObject.SetActive(true);
            }
            else
            {
                _onFacebookLogin.gameObject.SetActive(true);
                _onFacebookLogout.gameObject.SetActive(false);
            }
        }

    }
    /// <summary>
    /// Called when onPlayTutorialClick.
    /// </summary>
    public void OnPlayTutorialClick()
    {
        // The tutorial is reached through the loading scene, like the other scenes.
        Constants.KEY_LEVEL_TO_LOAD = GP8Strings.RESOURCE_LEVEL_NAME_FOR_TRAINING;
        Application.LoadLevel(GP8Strings.RESOURCE_LEVEL_NAME_FOR_LOADING_SCENE);
    }
}
