/*
 * Checks the results screen after a mission ends: the rewards paid into prefs, XP and level
 * changes, unlocking of the next objective, mission or galaxy, and the result buttons' routes.
 * Most tests use Win to finish an objective and Locked to read lock flags, where 1 means locked. A
 * lost mission is produced by running Gameplay with a fixed random seed until the results appear.
 * Results also post scores to leaderboards, show an ad and write both to the log.
 */
using UnityEngine;
using Xunit;

public class ResultTests : GameTest {
	/// <summary>
	/// Starts each test logged out of Facebook and authenticated for leaderboards, so results
	/// report to the same services every time.
	/// </summary>
	public ResultTests () {
		if (FB.IsLoggedIn) FB.Logout();
		GP8UtilityLeaderboardsAndAchievements.AuthenticatePlayerForLeaderboardsAndAchievements();
	}

	static int Locked (int galaxy, int mission, int objective) {
		return PlayerPrefsUtility.GetIsObjectiveLocked(galaxy, mission, objective);
	}

	[Fact]
	public void AFirstClearPaysTheObjectiveTheHealthAndTheFullXp () {
		// Objective (0, 0, 0) pays 500 coins. Health 37.6 adds 38, giving 538 and a total of 1000
		// + 538 = 1538. Emeralds go from 2 to 3, and the first clear pays the full 100 XP.
		PlayerPrefsUtility.SetTotalCoins(1000);
		PlayerPrefsUtility.SetTotalEmeralds(2);
		PlayerPrefs.SetInt("TotalKills", 7);
		Constants.POWER_UPS_THRUSTER_SELECTED = true;
		Win(0, 0, 0, 37.6f);
		// Finishing clears the power-up flag that was bought for the mission.
		Assert.False(Constants.POWER_UPS_THRUSTER_SELECTED);
		Assert.Equal("Results_mission accomplished", Shown("ResultStatusSprite"));
		Assert.Equal(" +500", Shown("coinsForThisRound"));
		Assert.Equal(" +38", Shown("HealthCoinLabel"));
		Assert.Equal(" +538", Shown("TotalCoinsLabel"));
		Assert.Equal(" +1", Shown("EmeraldsLabel"));
		Assert.Equal(" +100", Shown("XpEarnedThisLevelLabel"));
		Assert.Equal(1538, PlayerPrefsUtility.GetTotalCoins());
		Assert.Equal(3, PlayerPrefsUtility.GetTotalEmeralds());
		Assert.Equal(100, PlayerPrefsUtility.GetXPLevel());
		Assert.Equal("Mission A", Shown("MissionNameLabel"));
		Assert.Equal("Objective 1", Shown("ObjectiveNumLabel"));
		// User level 0 is shown as "Level: 1". With 100 XP, 200 more is needed.
		Assert.Equal("Level: 1", Shown("LevelLabel"));
		Assert.Equal("CURRENT XP: 100", Shown("UserXpLabel"));
		Assert.Equal("XP NEEDED: 200", Shown("RequiredXpLabel"));
		Assert.Null(Shown("DialogueLabel"));
		Play("wait 0.5");
		Assert.Equal(0.35f, GameObject.Find("XPLevel").GetComponent<UISprite>().fillAmount, 3);
		string said = log.ToString();
		// The three leaderboards receive the XP, a score of 0 and the 7 saved kills.
		Assert.Contains("Play Games: score 100 posted to YOUR_LEADERBOARD_ID_1", said);
		Assert.Contains("Play Games: score 0 posted to YOUR_LEADERBOARD_ID_2", said);
		Assert.Contains("Play Games: score 7 posted to YOUR_LEADERBOARD_ID_3", said);
		Assert.Contains("Chartboost: show interstitial at Result", said);
	}

	[Fact]
	public void AReplayEarnsHalfTheXpRoundedAndPassingAThresholdRaisesTheLevel () {
		// Marking (0, 0, 1) as played makes this a replay, worth half the XP, shown as +62. 250 +
		// 62 = 312 crosses the threshold, so the stored level becomes 1 (shown as 2) with 488 XP
		// still needed.
		PlayerPrefsUtility.SetXPLevel(250);
		PlayerPrefsUtility.SetIsObjectivePlayed(0, 0, 1, 1);
		Win(0, 0, 1);
		Assert.Equal(" +62", Shown("XpEarnedThisLevelLabel"));
		Assert.Equal(312, PlayerPrefsUtility.GetXPLevel());
		Assert.Equal(1, PlayerPrefsUtility.GetUserLevel());
		Assert.Equal("Level: 2", Shown("LevelLabel"));
		Assert.Equal("XP NEEDED: 488", Shown("RequiredXpLabel"));
		Play("wait 0.5");
		Assert.Equal(0.05f, GameObject.Find("XPLevel").GetComponent<UISprite>().fillAmount, 3);
	}

	[Fact]
	public void AtTheTablesLastLevelMoreXpKeepsTheLevelAndTheScreensStillShow () {
		// Level 13 is the top level here: more XP keeps it at 13 (shown as 14), and both the
		// results and the menu show 46100 without an exception.
		PlayerPrefsUtility.SetUserLevel(13);
		PlayerPrefsUtility.SetXPLevel(46000);
		Win(0, 0, 0);
		Assert.Equal(13, PlayerPrefsUtility.GetUserLevel());
		Assert.Equal("Level: 14", Shown("LevelLabel"));
		Assert.Equal("CURRENT XP: 46100", Shown("UserXpLabel"));
		Load("MainMenu");
		Assert.Equal("CURRENT XP: 46100", Shown("XPCurrentLabel"));
		Assert.DoesNotContain("Exception", log.ToString());
	}

	[Fact]
	public void ClearsUnlockTheNextObjectiveMissionOrGalaxyAndTheMapLetsItStart () {
		// Clearing an objective unlocks the next objective, and clearing a mission's third
		// objective unlocks the next mission's first.
		Win(0, 0, 1);
		Assert.Equal(0, Locked(0, 0, 2));
		Win(0, 2, 2);
		Assert.Equal(0, Locked(0, 3, 0));
		// After the last objective of the last galaxy, nothing past the range is unlocked, so (3,
		// 0, 0) and (2, 5, 0) stay locked.
		Win(2, 4, 2);
		Assert.Equal(1, Locked(3, 0, 0));
		Assert.Equal(1, Locked(2, 5, 0));
		// The last mission of galaxy 1 unlocks galaxy 2's first objective, which the map then lets
		// start through to PowerUps.
		Win(1, 4, 2);
		Assert.Equal(0, Locked(2, 0, 0));
		Play("click ResultNextButton", "wait 1.1");
		Assert.Equal("LevelsMap", Application.loadedLevelName);
		Play("wait 2.1", "click Galaxy3", "wait 2.1", "click Galaxy3Mission1", "wait 1.6", "click StartButton", "wait 0.1");
		Assert.Equal("PowerUps", Application.loadedLevelName);
	}

	[Fact]
	public void ALostMissionPaysAHundredCoinsMarksItPlayedAndUnlocksNothing () {
		PlayerPrefsUtility.SetTotalCoins(40);
		// Selects and loads objective (0, 1, 0) data, then runs Gameplay with seed 1. The loop
		// waits up to 24 × 5 = 120 seconds for the results screen to appear.
		Select(0, 1, 0);
		Utils.SetObjectiveData(0, 1, 0);
		Random.seed = 1;
		Load("Gameplay");
		for (int i = 0; i < 24 && Shown("ResultStatusSprite") == null; i++) Play("wait 5");
		Assert.Equal("Results_mission failed", Shown("ResultStatusSprite"));
		// A loss pays 100 coins, 40 to 140, marks the objective played, leaves the next one locked
		// and gives no XP.
		Assert.Equal("+ 100", Shown("TotalCoinsLabel"));
		Assert.Equal("Mission B", Shown("MissionNameLabel"));
		Assert.Equal(140, PlayerPrefsUtility.GetTotalCoins());
		Assert.Equal(1, PlayerPrefsUtility.GetIsObjectivePlayed(0, 1, 0));
		Assert.Equal(1, Locked(0, 1, 1));
		Assert.Equal(0, PlayerPrefsUtility.GetXPLevel());
		Assert.Null(Shown("HealthBar"));
	}

	[Fact]
	public void HomeGoesThroughLoadingToTheMenuShowingTheNewTotals () {
		// After this win, the menu reached through Loading shows the updated coins, emeralds,
		// level and XP.
		Win(0, 0, 2, 10);
		Play("click ResultHomeButton", "wait 0.1");
		Assert.Equal("Loading", Application.loadedLevelName);
		Play("wait 1.1");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal("610", Shown("CoinsLabel"));
		Assert.Equal("2", Shown("EmeraldLabel"));
		Assert.Equal("LEVEL: 1", Shown("UserLevelLabel"));
		Assert.Equal("CURRENT XP: 150", Shown("XPCurrentLabel"));
	}

	[Fact]
	public void RestartReplaysTheObjectivesScene () {
		// Restart from objective index 2 reloads SurvivalMode, while from index 0 it reloads
		// Gameplay.
		Win(0, 0, 2);
		Play("click ResultRestartButton", "wait 0.1");
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal("SurvivalMode", Constants.KEY_LEVEL_TO_LOAD);
		Play("wait 1.1");
		Assert.Equal("SurvivalMode", Application.loadedLevelName);
		Win(0, 0, 0);
		Play("click ResultRestartButton", "wait 1.2");
		Assert.Equal("Gameplay", Application.loadedLevelName);
	}
}
