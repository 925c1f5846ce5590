/*
 * Tests the wiring of analytics, Play Games, the Chartboost, AdMob and MoPub ad networks and
 * Google billing. Each test drives scenes with the GameTest helpers Load and Play. It then checks
 * the captured log, counts of live components, the MoPub banner flags and the text on labels. The
 * constructor sets IsAdsRemoved to 0 and destroys any leftover banner, so every test starts with
 * ads enabled and no banner. OpenStore and Pay give the store tests a shared way to reach the
 * Store scene and to complete a purchase.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class ServicesTests : GameTest {
	public ServicesTests () {
		PlayerPrefs.SetInt("IsAdsRemoved", 0);
		if (MoPubAndroid.hasBanner) MoPubAndroid.destroyBanner();
	}

	/// <summary>
	/// Regex.Escape makes the text match literally, so dots or brackets in a log message are not
	/// read as pattern syntax.
	/// </summary>
	int Count (string text) { return Regex.Matches(log.ToString(), Regex.Escape(text)).Count; }

	/// <summary>
	/// Counting live objects lets a test see whether reopening a scene left duplicate service
	/// objects behind.
	/// </summary>
	static int Live<T> () { return Object.FindObjectsOfType(typeof(T)).Length; }

	static void OpenStore () {
		Load("MainMenu");
		Play("wait 1.5", "click StoreButton", "wait 0.1");
		// Checking the scene name here makes a test fail at the store step itself when the Store
		// scene did not open.
		Assert.Equal("Store", Application.loadedLevelName);
	}

	static void Pay (string click) {
		GoogleIAB.PayForTests(true);
		try {
			Play(click, "wait 1.1");
		} finally {
			GoogleIAB.PayForTests(false);
		}
	}

	static void FinishObjective () {
		Win(0, 0, 0);
		Assert.Equal("Results_mission accomplished", Shown("ResultStatusSprite"));
	}

	[Fact]
	public void TheMenuStartsTheServicesOnceHoweverOftenItOpens () {
		// The Play Games activation line is expected in the log only with launch activation
		// switched on.
		Constants.CheckGameCenterActivationAtLaunch = true;
		OpenStore();
		Play("click BackButton", "wait 0.1");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		// The second visit leaves the Store with Escape instead of BackButton, so both exits are
		// covered before the counts show one of each service.
		Play("wait 1.5", "click StoreButton", "wait 0.1", "key Escape", "wait 0.1");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(1, Count("Flurry session started"));
		Assert.Equal(1, Count("Play Games: activated"));
		Assert.Equal(1, Live<AdvertisementsEventListener>());
		Assert.Equal(1, Live<ChartboostSDK.Chartboost>());
		Assert.Equal(1, Live<MoPubManager>());
		Assert.Equal(1, Live<GoogleIABManager>());
		Assert.Equal(1, Live<LeaderboardsAndAchievementsEventListner>());
	}

	[Fact]
	public void TheLeaderboardButtonOpensTheLeaderboards () {
		Load("MainMenu");
		Play("wait 1.1", "click LeaderBoardButton");
		Assert.Contains("Play Games: leaderboards screen shown", log.ToString());
	}

	[Fact]
	public void ScreensShowOrHideTheBannerAsTheirScriptsAsk () {
		Load("MainMenu");
		Play("wait 1", "click HangerButton", "wait 1.2");
		Assert.Equal("Hanger", Application.loadedLevelName);
		Assert.True(MoPubAndroid.isBannerShown);
		Assert.Equal(MoPubAdPlacement.BottomCenter, MoPubAndroid.bannerPlacement);
		Play("click BackButton", "wait 0.1");
		Assert.Equal("Loading", Application.loadedLevelName);
		// Leaving the Hanger passes through Loading, where the banner still exists but is hidden
		// rather than destroyed.
		Assert.True(MoPubAndroid.hasBanner && MoPubAndroid.isBannerHidden);
		Load("PowerUps");
		Assert.True(MoPubAndroid.isBannerShown);
		Utils.SetObjectiveData(0, 0, 0);
		Load("Gameplay");
		Assert.True(MoPubAndroid.hasBanner && MoPubAndroid.isBannerHidden);
		Load("Communication");
		// Communication is the only scene checked here in which the banner is destroyed outright.
		Assert.False(MoPubAndroid.hasBanner);
	}

	[Fact]
	public void AResultShowsAdMobWhenChartboostHasNoAdUntilAdsAreRemoved () {
		if (FB.IsLoggedIn) FB.Logout();
		Load("MainMenu");
		FinishObjective();
		Assert.Contains("didFailToLoadInterstitialEvent: Result", log.ToString());
		Assert.Equal(1, Count("AdMob: interstitial shown"));
		PlayerPrefs.SetInt("IsAdsRemoved", 1);
		FinishObjective();
		// Across both results the Chartboost show line appears once and AdMob stays at one, so
		// with IsAdsRemoved at 1 the second result adds no AdMob interstitial.
		Assert.Equal(1, Count("Chartboost: show interstitial at Result"));
		Assert.Equal(1, Count("AdMob: interstitial shown"));
	}

	[Fact]
	public void OnlyAFailureAtResultFallsBackToAdMob () {
		Load("MainMenu");
		GP8UtilityAdvertisement.CacheInterstitial("MainMenu");
		Assert.Contains("didFailToLoadInterstitialEvent: MainMenu", log.ToString());
		// A failed cache at MainMenu logs the failure but writes nothing about AdMob.
		Assert.DoesNotContain("AdMob", log.ToString());
	}

	[Fact]
	public void AnUnpaidPackShowsConnectingThenFailureAndChangesNothing () {
		OpenStore();
		// Timeline traced from the click: connecting text at 0.5 s, failure message at 1.1 s, and
		// the message gone by 3.6 s.
		Play("click BronzePack", "wait 0.5");
		Assert.Equal("Connecting to the store...", Shown("ConnectingLabel"));
		Play("wait 0.6");
		Assert.Null(Shown("ConnectingLabel"));
		Assert.Equal("Purchase failed.", Shown("MessageLabel"));
		Play("wait 2.5");
		Assert.Null(Shown("MessageLabel"));
		Assert.Equal("0", Shown("CoinsLabel"));
		Assert.Equal(0, PlayerPrefsUtility.GetTotalCoins());
		Assert.Equal(0, PlayerPrefs.GetInt("IsAdsRemoved"));
	}

	[Theory]
	[InlineData("BronzePack", "30000 coins", 30000, 0)]
	[InlineData("SilverPack", "20 emeralds", 0, 20)]
	[InlineData("GoldPack", "100000 coins", 100000, 0)]
	[InlineData("PlatinumPack", "300000 coins", 300000, 0)]
	[InlineData("EmeraldPack", "80 emeralds", 0, 80)]
	[InlineData("UltimatePack", "1000000 coins", 1000000, 0)]
	public void APaidPackAddsItsCurrency (string pack, string added, int coins, int emeralds) {
		OpenStore();
		Pay("click " + pack);
		// The doubled backslash puts a literal backslash and n into the expected text, not a line
		// break.
		Assert.Equal(added + " have been\\nadded to your account.", Shown("MessageLabel"));
		// Every balance starts at zero, so for SilverPack the coin label reads "0" and the emerald
		// label reads "20".
		Assert.Equal(coins.ToString(), Shown("CoinsLabel"));
		Assert.Equal(emeralds.ToString(), Shown("EmeraldLabel"));
	}

	[Fact]
	public void PaidRemoveAdsRemovesTheBannerForGood () {
		Load("Hanger");
		Assert.True(MoPubAndroid.isBannerShown);
		Load("Store");
		Pay("click RemoveAdsButton");
		Assert.Equal("In-App ads have been removed\\nfrom the game.", Shown("MessageLabel"));
		Assert.Equal(1, PlayerPrefs.GetInt("IsAdsRemoved"));
		Assert.False(MoPubAndroid.hasBanner);
		Play("key Escape", "wait 1", "click HangerButton", "wait 1.2");
		Assert.Equal("Hanger", Application.loadedLevelName);
		// The banner stays absent after returning to the menu and reopening the Hanger, which
		// proves the removal outlasts scene changes.
		Assert.False(MoPubAndroid.hasBanner);
		Load("Store");
		Assert.Null(GameObject.Find("RemoveAdsButton"));
	}

	[Fact]
	public void WithoutAConnectionAPackAsksForOneAndRestoringFindsNothing () {
		Host.internetReachable = false;
		OpenStore();
		Play("click GoldPack", "wait 0.1");
		Assert.Equal("Please check your internet connection.", Shown("MessageLabel"));
		// Offline, the pack click only shows the message and never logs a billing purchase.
		Assert.DoesNotContain("Billing: purchase", log.ToString());
		Host.internetReachable = true;
		Play("wait 2.5");
		// Restore is called directly on the store kit after the connection returns, and finding
		// nothing ends in the failure message.
		GP8UtilityInAppStoreKit.ClickedPurchaseButtonForPackageType(GP8InAppPurchasePackageType.PackageTypeRestorePurchases);
		Play("wait 1.1");
		Assert.Contains("Billing: restore finished, 0 purchases restored", log.ToString());
		Assert.Equal("Purchase failed.", Shown("MessageLabel"));
	}

	[Fact]
	public void TheArrowsScrollThePacks () {
		Load("Store");
		Transform gold = GameObject.Find("GoldPack").transform;
		Play("click RightArrow", "click RightArrow");
		// After two right clicks the pack sits at -200 and after five at -600, not -500, so the
		// steps are not a fixed 100 per click.
		Assert.Equal(-200f, gold.position.x);
		Play("click RightArrow", "click RightArrow", "click RightArrow");
		Assert.Equal(-600f, gold.position.x);
		Play("click LeftArrow");
		Assert.Equal(-200f, gold.position.x);
	}
}
