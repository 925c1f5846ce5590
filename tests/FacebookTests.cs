/*
 * Tests the Facebook login on the main menu and the score results after a won mission. Each test
 * runs against a fresh ScoreServer, whose address replaces Constants.FACEBOOK_BASE_URL, and starts
 * and ends logged out. Steps go through Play commands. Checks read the captured log, the labels
 * that Shown reports, FB.IsLoggedIn and PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class FacebookTests : GameTest {
	ScoreServer server;

	public FacebookTests () {
		server = ScoreServer.Start();
		Constants.FACEBOOK_BASE_URL = server.BaseUrl;
		// Logging out here and again in Dispose means every test begins and leaves with no
		// Facebook session.
		FB.Logout();
	}

	public override void Dispose () {
		FB.Logout();
		server.Dispose();
		base.Dispose();
	}

	[Fact]
	public void LoginRegistersThePlayerAndGivesTheBonusOnce () {
		Load("MainMenu");
		// HangerButton is clicked 0.1 s after the login click, and the test expects the menu to
		// stay and no Hangar event to be logged while the login is under way.
		Play("wait 2", "click FacebookLoginButton", "click HangerButton", "wait 0.1");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.DoesNotContain("Flurry event: Hangar", log.ToString());
		Play("wait 1");
		Assert.Contains("User registration state: {\"isExist\":false}", log.ToString());
		Assert.Equal("5000", Shown("CoinsLabel"));
		Assert.Null(GameObject.Find("FacebookLoginButton"));
		// After logout the logout button must be gone too, so only one of the two buttons is ever
		// present.
		Play("click FacebookLogoutButton", "wait 0.5");
		Assert.Null(GameObject.Find("FacebookLogoutButton"));
		// The server is restarted between the two logins, yet the second login must report the
		// player as existing and leave total coins at 5000, so the 5000 bonus is counted once.
		server.Dispose();
		server = ScoreServer.Start();
		Constants.FACEBOOK_BASE_URL = server.BaseUrl;
		Play("click FacebookLoginButton", "wait 1");
		Assert.Contains("User registration state: {\"isExist\":true}", log.ToString());
		Assert.Equal(5000, PlayerPrefsUtility.GetTotalCoins());
	}

	[Fact]
	public void ALostConnectionNeitherBlocksALaterLoginNorStopsTheMenu () {
		Load("MainMenu");
		Play("wait 2", "click FacebookLoginButton");
		// The connection drops while the login started by the click is still pending.
		Host.internetReachable = false;
		Play("wait 1");
		Assert.False(FB.IsLoggedIn);
		Host.internetReachable = true;
		Play("click FacebookLoginButton", "wait 1");
		Assert.Equal("5000", Shown("CoinsLabel"));
		// The menu is loaded without a connection after a login, and it must still reach its Play
		// button without logging an exception.
		Host.internetReachable = false;
		Load("MainMenu");
		Play("wait 3");
		Assert.NotNull(Shown("PlayButton"));
		Assert.DoesNotContain("Exception", log.ToString());
	}

	[Fact]
	public void WithoutAConnectionTheButtonDoesNothing () {
		Host.internetReachable = false;
		Load("MainMenu");
		Play("wait 2", "click FacebookLoginButton", "wait 1");
		Assert.False(FB.IsLoggedIn);
		// Without a connection the click must not even reach FB.Login, so no coins are granted.
		Assert.DoesNotContain("FB.Login", log.ToString());
		Assert.Equal("0", Shown("CoinsLabel"));
	}

	/// <summary>
	/// Logs in from the main menu, then wins the first objective.
	/// </summary>
	void WinLoggedIn (bool loggedIn) {
		Load("MainMenu");
		if (loggedIn) Play("wait 2", "click FacebookLoginButton", "wait 1");
		Win(0, 0, 0);
		Play("wait 0.5");
	}

	[Fact]
	public void AWonMissionPostsTheScoreAndShowsTheRankAndTheFriends () {
		// Posts a friend's score of 900 before the mission, so the leaderboard puts that friend
		// above the player's 100 XP and the player at rank 2.
		Assert.Null(new WWW(server.BaseUrl + "postGameScore?player=100006720415983&score=900").error);
		WinLoggedIn(true);
		Assert.Equal("RANK 2", Shown("userRank"));
		Assert.Equal("Sam", Shown("userName"));
		Assert.Equal("100 XP", Shown("userScore"));
		Assert.Equal("Tom", Shown("friend1Name"));
		Assert.Equal("900 XP", Shown("friend1Score"));
		Assert.Equal("0 XP", Shown("friend4Score"));
		Assert.Contains("Could not fetch own User Image due to:", log.ToString());
		Assert.Contains("Could not fetch User 3 Image due to:", log.ToString());
		Play("click ResultShareButton");
		Assert.Contains("FB.Feed: to ''", log.ToString());
	}

	[Fact]
	public void LoggedOutTheResultAsksNothingAndSharesNothing () {
		WinLoggedIn(false);
		Assert.Equal("Results_mission accomplished", Shown("ResultStatusSprite"));
		Assert.DoesNotContain("postGameScore", log.ToString());
		Assert.Null(Shown("userRank"));
		Play("click ResultShareButton");
		Assert.DoesNotContain("FB.Feed", log.ToString());
	}
}
