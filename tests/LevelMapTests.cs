/*
 * Walks the level map from the menu: the galaxy and mission animations, objective details, locks,
 * power-up purchases, and the Communication briefing that leads into a mission. Each test seeds
 * prefs or Constants statics before loading a scene, then checks the screen, the prefs and the log
 * after timed waits. Galaxy, mission and objective numbers in prefs and helpers are zero-based,
 * while object names count from 1. One test also edits a copy of the level JSON in a temporary
 * directory and checks that objective data can still be read.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class LevelMapTests : GameTest {
	/// <summary>
	/// A mission button takes clicks only while its UIButtonMessage is enabled, which the tests use
	/// to tell whether its fade-in or fade-out has finished.
	/// </summary>
	static bool Listening (string mission) {
		return GameObject.Find(mission).GetComponent<UIButtonMessage>().enabled;
	}

	[Fact]
	public void PlayShowsTheLoadingPercentThenFliesTheSavedGalaxysMissionsIn () {
		// Galaxy index 1 is Galaxy2, so its missions should fly in and Galaxy1's should not
		// appear.
		PlayerPrefsUtility.SetLastSelectedGalaxy(1);
		Load("MainMenu");
		// Loading shows 60% after about 1.05 seconds and hands over to LevelsMap shortly
		// afterwards.
		Play("wait 3.5", "click PlayButton", "wait 1.05");
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal("60%", Shown("LoadingPercent"));
		Play("wait 0.1");
		Assert.Equal("LevelsMap", Application.loadedLevelName);
		Assert.Null(GameObject.Find("Galaxy2Mission1"));
		// Partway through the fly-in, the missions are still partly transparent and do not take
		// clicks. About 0.55 seconds later, the ends sit at x ±480, full alpha is shown and clicks
		// are accepted.
		Play("wait 1.5");
		Assert.Equal("Mission-Galaxy2Hover", Shown("Galaxy2"));
		Assert.Null(GameObject.Find("Galaxy1Mission1"));
		Assert.StartsWith("Galaxy2Mission3 [alpha 0.", Shown("Galaxy2Mission3"));
		Assert.False(Listening("Galaxy2Mission3"));
		Play("wait 0.55");
		Assert.Equal(new Vector3(-480, 0, 0), GameObject.Find("Galaxy2Mission1").transform.position);
		Assert.Equal(new Vector3(480, 0, 0), GameObject.Find("Galaxy2Mission5").transform.position);
		Assert.Equal("Galaxy2Mission3", Shown("Galaxy2Mission3"));
		Assert.True(Listening("Galaxy2Mission3"));
	}

	[Fact]
	public void AMissionZoomsInToItsObjectivesAndTheBackButtonsLeadOut () {
		Load("LevelsMap");
		// Choosing a mission zooms the draggable panel to scale 3 and fills the labels from
		// objective 1's data.
		Play("wait 2.1", "click Galaxy1Mission1", "wait 2.1");
		Assert.Equal(Vector3.one * 3, GameObject.Find("MainDraggablePanel").transform.localScale);
		Assert.Equal("Mission A", Shown("MissionNameLabel"));
		Assert.Equal("Objective 1", Shown("ObjectiveNameLabel"));
		Assert.Equal("Destroy the 5 enemy ships in this zone.", Shown("DetailsLabel"));
		Assert.Equal("500", Shown("CoinsLabel"));
		Assert.Equal("1", Shown("EmeraldLabel"));
		Assert.Equal("Objectives-Difficulty1", Shown("DifficultySprite"));
		// Picking another objective swaps the labels and the hover sprites, and saves its
		// zero-based number, 1 for Objective2.
		Play("click Objective2");
		Assert.Equal("Objective 2", Shown("ObjectiveNameLabel"));
		Assert.Equal("Shoot down the 5 fighters sent after you.", Shown("DetailsLabel"));
		Assert.Equal("550", Shown("CoinsLabel"));
		Assert.Equal("Objectives-Objective2Hover", Shown("Objective2"));
		Assert.Equal("Objectives-Objective1", Shown("Objective1"));
		Assert.Equal(1, PlayerPrefsUtility.GetObjectiveNumber());

		// Backing out restores scale 1, hides the details and makes the mission buttons clickable
		// again.
		Play("click BackFromObjectiveButton", "wait 1.6");
		Assert.Equal(Vector3.one, GameObject.Find("MainDraggablePanel").transform.localScale);
		Assert.Null(Shown("DetailsLabel"));
		Assert.Equal("Galaxy1Mission1", Shown("Galaxy1Mission1"));
		// Galaxy index 1 with mission index 2 is the eighth mission overall (1 × 5 + 2 = 7,
		// zero-based), hence "Mission H". The character sprite is named with those zero-based
		// indices.
		Play("click Galaxy2", "wait 2.1", "click Galaxy2Mission3", "wait 2.1");
		Assert.Equal("Mission H", Shown("MissionNameLabel"));
		Assert.Equal("CharacterForGalaxy1Mission2", Shown("Character"));
		Play("click BackFromObjectiveButton", "wait 1.6", "click BackButton", "wait 1.2");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void StartRefusesALockedObjectiveAndOpensPowerUpsForTheFirst () {
		// Only objective (0, 0, 0) is marked unlocked; 0 means unlocked. Objective2 of the first
		// mission therefore stays locked.
		PlayerPrefsUtility.SetIsObjectiveLocked(0, 0, 0, 0);
		Load("LevelsMap");
		Play("wait 2.1", "click Galaxy1Mission1", "wait 1.6", "click Objective2", "click StartButton", "wait 0.5");
		Assert.Equal("THIS OBJECTIVE IS LOCKED", Shown("PopupMessage"));
		// While the lock popup is open, the objective buttons behind it ignore clicks.
		Assert.False(Commands.Click("Objective1"));
		Play("click PopupOK", "wait 0.5", "click Objective1", "click StartButton", "wait 0.1");
		Assert.Equal("PowerUps", Application.loadedLevelName);
	}

	[Fact]
	public void PowerUpsCostFiveHundredGoldAndBeginLogsTheMissionSetup () {
		// Power-up flags are statics that persist between tests, so they are cleared first.
		Constants.POWER_UPS_THRUSTER_SELECTED = Constants.POWER_UPS_SHIELD_SELECTED = false;
		Constants.POWER_UPS_AMMO_SELECTED = Constants.POWER_UPS_HYPNOTIZER_SELECTED = false;
		// 499 is one coin short of the 500 price. The refusal charges nothing, leaves the flag
		// false and blocks the other buttons while its popup is open.
		PlayerPrefsUtility.SetTotalCoins(499);
		Load("PowerUps");
		Play("click ThrustersButton", "wait 0.5");
		Assert.Equal("YOU DO NOT HAVE ENOUGH GOLD FOR THIS POWER-UP!", Shown("PopupMessage"));
		Assert.Equal(499, PlayerPrefsUtility.GetTotalCoins());
		Assert.False(Constants.POWER_UPS_THRUSTER_SELECTED);
		Assert.Equal("500", Shown("ThrustersPrice"));
		Assert.False(Commands.Click("AmmoButton"));

		// With 1200 coins, thrusters and ammo at 500 each leave 200. An equipped power-up cannot
		// be bought twice, and the 500 shield is then refused without charging.
		PlayerPrefsUtility.SetTotalCoins(1200);
		Play("click PopupOK", "click ThrustersButton", "click AmmoButton");
		Assert.Equal("  Equipped!", Shown("ThrustersPrice"));
		Assert.False(Commands.Click("ThrustersButton"));
		Assert.Equal(200, PlayerPrefsUtility.GetTotalCoins());
		Play("click ShieldButton", "wait 0.5");
		Assert.Equal("500", Shown("ShieldPrice"));
		Assert.Equal(200, PlayerPrefsUtility.GetTotalCoins());

		// Begin logs the setup, including the bought power-ups, then goes through Loading to the
		// Communication briefing.
		Play("click PopupOK", "click BeginButton", "wait 1.25");
		Assert.Contains("Flurry event: Game Begin {Ship: Ship 1, Galaxy: Galaxy 1, Mission: Mission 1, Objective: Objective 1, PowerUp: Thruster, Ammo}", log.ToString());
		Assert.Equal("Loading", Application.loadedLevelName);
		Play("wait 1.1");
		Assert.Equal("Communication", Application.loadedLevelName);
	}

	[Fact]
	public void AMissionPickedAfterAGalaxySwitchIsBriefedAndBegunInThatGalaxy () {
		// Unlocks the first objective of galaxy 1, mission 2, which is Galaxy2Mission3 on the map.
		PlayerPrefsUtility.SetIsObjectiveLocked(1, 2, 0, 0);
		Load("LevelsMap");
		Play("wait 2.1", "click Galaxy2", "wait 2.2", "click Galaxy2Mission3", "wait 2.1", "click StartButton", "wait 0.1");
		Play("click BeginButton", "wait 2.4");
		// The logged setup names the galaxy and mission picked after the switch, and after ten
		// seconds the briefing shows that objective's first start line.
		Assert.Contains("Flurry event: Game Begin {Ship: Ship 1, Galaxy: Galaxy 2, Mission: Mission 3, Objective: Objective 1}", log.ToString());
		Assert.Equal("Communication", Application.loadedLevelName);
		Play("wait 10");
		Assert.Equal(GP8Strings.G2_MI3_OBJ1_START[0], Shown("DialogueLabel"));
	}

	/// <summary>
	/// Sets up a briefing without the map: it saves the mission and objective, marks the status as
	/// gameplay start and loads Communication directly.
	/// </summary>
	static void Brief (int mission, int objective) {
		PlayerPrefsUtility.SetMissionNumber(mission);
		PlayerPrefsUtility.SetObjectiveNumber(objective);
		Constants.VALUE_GAMEPLAY_STATUS = "gameplay_start";
		Load("Communication");
	}

	[Fact]
	public void TheBriefingTypesEachLineAndAfterTheLastTheShipLeavesForGameplay () {
		Brief(1, 1);
		// The Next button cannot be clicked during the opening animation. The partial-match regex
		// accepts a line still being typed out character by character.
		Play("wait 3.4");
		Assert.False(Commands.Click("Next"));
		Play("wait 0.6");
		Assert.Matches("^Ready for? ?s?o?$", Shown("DialogueLabel"));
		Play("wait 5.7");
		Assert.EndsWith("Bulls Eye!", Shown("DialogueLabel"));
		// Next moves to the following line and updates the avatar.
		Play("click Next", "wait 0.1");
		Assert.Equal("We’ll now let you know what we are! Fire!!!", Shown("DialogueLabel"));
		Assert.Equal("2", Shown("Avatar"));
		// After the last line, the dialogue fades out and Next moves off screen to (1000, -300).
		// The ship then gains negative z velocity and the scene loads Gameplay through Loading.
		Play("click Next", "wait 0.6");
		Assert.EndsWith("[alpha 0]", Shown("DialogueLabel"));
		Assert.Equal(new Vector3(1000, -300, 0), GameObject.Find("Next").transform.localPosition);
		Play("wait 2");
		Assert.True(GameObject.Find("Spaceship").rigidbody.velocity.z < 0);
		Play("wait 2");
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal("Gameplay", Constants.KEY_LEVEL_TO_LOAD);
	}

	[Fact]
	public void SkippingTheThirdObjectivesBriefingLeavesForSurvivalMode () {
		// Objective index 2 is the third objective, whose briefing leads to SurvivalMode instead
		// of Gameplay.
		Brief(0, 2);
		Play("wait 4");
		Assert.StartsWith("We have", Shown("DialogueLabel"));
		Play("click Skip", "wait 4.6");
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal("SurvivalMode", Constants.KEY_LEVEL_TO_LOAD);
	}

	[Fact]
	public void AddMissionToGalaxyAppendsAPlaceholderToTheDataFile () {
		// AddMissionToGalaxy works on a path relative to the working directory. The test therefore
		// copies the JSON into a temporary project tree and switches the working directory to it.
		string dir = Path.Combine(Path.GetTempPath(), "levels-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(Path.Combine(dir, "Assets", "Resources"));
		File.Copy(Path.Combine("Assets", "Resources", "sampleJson.json"), Path.Combine(dir, "Assets", "Resources", "sampleJson.json"));
		string project = Environment.CurrentDirectory;
		try {
			Environment.CurrentDirectory = dir;
			// Each call appends one placeholder mission, so two calls give two "Test" entries in
			// galaxy_one's progression array.
			JsonHelperUtility.AddMissionToGalaxy();
			JsonHelperUtility.AddMissionToGalaxy();
			string text = File.ReadAllText(Path.Combine(dir, "Assets", "Resources", "sampleJson.json"));
			Assert.Contains("\"progression\":{\"galaxy_one\":[{\"missions\":\"Test\"},{\"missions\":\"Test\"}]}", text);
			// Existing objective data must still parse after the edit; objective (0, 0, 0) keeps
			// its 500 coins.
			Assert.Equal("500", JsonHelperUtility.GetObjectiveDetails(0, 0, 0)[Constants.KEY_OBJECTIVE_COINS]);
		} finally {
			Environment.CurrentDirectory = project;
			Directory.Delete(dir, true);
		}
	}

	[Fact]
	public void TheShownGalaxyIgnoresItsButtonAndAnotherSwapsTheMissionsAfterTheOldOnesLeave () {
		Load("LevelsMap");
		// Clicking the galaxy already shown leaves its missions in place and clickable.
		Play("wait 2.1", "click Galaxy1", "wait 1.5");
		Assert.True(Listening("Galaxy1Mission1"));
		Assert.Equal(new Vector3(-480, 0, 0), GameObject.Find("Galaxy1Mission1").transform.position);
		// The first click on another galaxy starts the swap, and the second click, made during the
		// transition, is ignored. The old missions fade out without taking clicks and are gone
		// after about 0.95 seconds, then Galaxy3's missions fly in.
		Play("click Galaxy3", "click Galaxy2", "wait 0.5");
		Assert.False(Listening("Galaxy1Mission1"));
		Assert.StartsWith("Galaxy1Mission1 [alpha 0.", Shown("Galaxy1Mission1"));
		Play("wait 0.45");
		Assert.Null(GameObject.Find("Galaxy1Mission1"));
		Play("wait 1.2");
		Assert.Equal(new Vector3(-480, 0, 0), GameObject.Find("Galaxy3Mission1").transform.position);
		Assert.True(Listening("Galaxy3Mission1"));
		Assert.Null(GameObject.Find("Galaxy2Mission1"));
		Assert.Equal("Mission-Galaxy3Hover", Shown("Galaxy3"));
		Assert.Equal("Mission-Galaxy1", Shown("Galaxy1"));
	}

	[Fact]
	public void EveryObjectiveHoldsRewardsAndADifficultyTheScreensCanUse () {
		// Covers all 3 galaxies × 5 missions × 3 objectives, 45 entries, and checks that each
		// parses into positive coins and XP, non-negative emeralds, a difficulty of 1 to 3 and a
		// non-empty description.
		for (int g = 0; g < 3; g++)
			for (int m = 0; m < 5; m++)
				for (int o = 0; o < 3; o++) {
					Utils.SetObjectiveData(g, m, o);
					Assert.True(int.Parse(Constants.VALUE_OBJECTIVE_COINS) > 0);
					Assert.True(int.Parse(Constants.VALUE_OBJECTIVE_XP) > 0);
					Assert.True(int.Parse(Constants.VALUE_OBJECTIVE_EMERALD) >= 0);
					Assert.InRange(int.Parse(Constants.VALUE_OBJECTIVE_DIFFICULTY), 1, 3);
					Assert.NotEmpty(Constants.VALUE_OBJECTIVE_DESCRIPTION);
				}
	}
}
