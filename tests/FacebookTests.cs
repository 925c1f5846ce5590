using UnityEngine;
using Xunit;

public class FacebookTests : GameTest {
	readonly ScoreServer server = ScoreServer.Start();

	public FacebookTests () {
		Constants.FACEBOOK_BASE_URL = server.BaseUrl;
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
		Play("wait 2", "click FacebookLoginButton", "click HangerButton", "wait 0.1");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.DoesNotContain("Flurry event: Hangar", log.ToString());
		Play("wait 1");
		Assert.Contains("User registration state: {\"isExist\":false}", log.ToString());
		Assert.Equal("5000", Shown("CoinsLabel"));
		Assert.Null(GameObject.Find("FacebookLoginButton"));
		Play("click FacebookLogoutButton", "wait 0.5");
		Assert.Null(GameObject.Find("FacebookLogoutButton"));
		Play("click FacebookLoginButton", "wait 1");
		Assert.Contains("User registration state: {\"isExist\":true}", log.ToString());
		Assert.Equal(5000, PlayerPrefsUtility.GetTotalCoins());
	}

	[Fact]
	public void WithoutAConnectionTheButtonDoesNothing () {
		Host.internetReachable = false;
		Load("MainMenu");
		Play("wait 2", "click FacebookLoginButton", "wait 1");
		Assert.False(FB.IsLoggedIn);
		Assert.DoesNotContain("FB.Login", log.ToString());
		Assert.Equal("0", Shown("CoinsLabel"));
	}
}
