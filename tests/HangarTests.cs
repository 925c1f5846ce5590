/*
 * Drives the hangar, upgrades and settings scenes through scripted clicks, drags, key presses and
 * waits, then checks what is on screen, the saved PlayerPrefs and the shared static values. Each
 * test seeds prefs or statics before loading a scene, because the scenes read them when they
 * start. The tests treat a null from Shown as the object not being displayed. In the strings that
 * Shown returns for sprites, the saved ship number is zero-based while object names are one-based.
 */
using UnityEngine;
using Xunit;

public class HangarTests : GameTest {
	/// <summary>
	/// Seeds both currencies in prefs before a scene loads, so the hangar or upgrades screen starts
	/// from known totals.
	/// </summary>
	static void Wallet (int coins, int emeralds) {
		PlayerPrefsUtility.SetTotalCoins(coins);
		PlayerPrefsUtility.SetTotalEmeralds(emeralds);
	}

	/// <summary>
	/// Reaches Settings the way a player does. The three-second wait lets the main menu finish
	/// before its settings button accepts the click.
	/// </summary>
	static void OpenSettings () {
		Load("MainMenu");
		Play("wait 3", "click SettingButton", "wait 0.1");
		Assert.Equal("Settings", Application.loadedLevelName);
	}

	[Fact]
	public void HangarOpensOnTheSavedShipShownAndSelected () {
		// Saved ship number 2 is the third ship, so the checks below expect the objects suffixed
		// 3. An owned, selected ship shows neither a select button nor a price container.
		PlayerPrefs.SetInt(GP8Strings.PREF_CURRENT_SHIP_NUMBER, 2);
		Load("Hanger");
		Play("wait 0.1");
		Assert.Equal("Hanger-Ship3", Shown("Ship3"));
		Assert.Equal("PHANTOM", Shown("ShipName3"));
		Assert.NotNull(Shown("Selected3"));
		Assert.Null(Shown("SelectButton3"));
		Assert.Null(Shown("Ship1"));
		Assert.Null(Shown("CoinsContainer"));
	}

	[Fact]
	public void BuyingAShipTakesItsPriceOrSaysThereIsTooLittleGold () {
		// 3000 coins buy ship 2 at 2500 and leave 500, which then falls short for ship 3.
		Wallet(3000, 0);
		Load("Hanger");
		Play("click ShipButton2", "wait 0.1");
		Assert.Equal("2500", Shown("Price2"));
		Assert.NotNull(Shown("CoinsContainer"));
		Play("click BuyButton2", "wait 0.1");
		Assert.Equal("500", Shown("TotalCoins"));
		Assert.Null(Shown("BuyButton2"));
		Assert.Null(Shown("CoinsContainer"));
		// Ownership is stored as 1 under the ship's own pref key. Browsing the owned ship again
		// hides its price.
		Assert.Equal(1, PlayerPrefs.GetInt(GP8Strings.PREF_SHIP_2));
		Play("click ShipButton2", "wait 0.1");
		Assert.Null(Shown("Price2"));
		// The failed purchase must charge nothing and record no ownership. While the popup is
		// open, Back cannot be clicked; after PopupOK, the ship buttons respond again.
		Play("click ShipButton3", "click BuyButton3", "wait 0.5");
		Assert.Equal("YOU DO NOT HAVE ENOUGH GOLD FOR THIS UPGRADE!", Shown("PopupMessage"));
		Assert.Equal(500, PlayerPrefsUtility.GetTotalCoins());
		Assert.Equal(0, PlayerPrefs.GetInt(GP8Strings.PREF_SHIP_3));
		Assert.False(Commands.Click("BackButton"));
		Play("click PopupOK", "wait 0.5");
		Assert.True(Commands.Click("ShipButton1"));
	}

	[Fact]
	public void TheFourthShipCostsEmeraldsNotGold () {
		// The fourth ship is priced in emeralds, so the emerald container replaces the coin one.
		// 40 is short of 50, while 60 leaves 10 and the 10000 coins stay untouched.
		Wallet(10000, 40);
		Load("Hanger");
		Play("click ShipButton4", "wait 0.1");
		Assert.Equal("50", Shown("Price4"));
		Assert.NotNull(Shown("EmarldContainer"));
		Assert.Null(Shown("CoinsContainer"));
		Play("click BuyButton4", "wait 0.5");
		Assert.Equal("You donot have enough Emeralds to buy this", Shown("PopupMessage"));
		Play("click PopupOK", "wait 0.5");
		// Emeralds are topped up while the hangar stays open. The purchase then succeeding shows
		// that the check reads the pref at click time.
		PlayerPrefsUtility.SetTotalEmeralds(60);
		Play("click BuyButton4", "wait 0.1");
		Assert.Equal("10", Shown("TotalEmarlds"));
		Assert.Equal("10000", Shown("TotalCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt(GP8Strings.PREF_SHIP_4));
		Assert.Null(Shown("EmarldContainer"));
	}

	[Fact]
	public void SelectSavesTheShipThatTheNextMissionFlies () {
		Load("Hanger");
		// Selecting the second ship saves its zero-based number 1. Browsing another ship then
		// offers that ship's select button instead of the selected mark.
		Play("click ShipButton2", "click SelectButton2", "wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt(GP8Strings.PREF_CURRENT_SHIP_NUMBER));
		Assert.NotNull(Shown("Selected2"));
		Assert.Null(Shown("SelectButton2"));
		Play("click ShipButton1", "wait 0.1");
		Assert.NotNull(Shown("SelectButton1"));
		Assert.Null(Shown("Selected1"));
		// Gameplay reads the saved choice on load, so SpaceShipInfoSet.SpaceShipNumber and the
		// spawned ship object both match 1.
		Load("Gameplay");
		Assert.Equal(1, SpaceShipInfoSet.SpaceShipNumber);
		Assert.NotNull(GameObject.Find("Ship1"));
	}

	[Fact]
	public void BackAndEscapeGoThroughLoadingToTheMenu () {
		// Back does not load the menu directly. It passes through the Loading scene, which needs
		// about two seconds before MainMenu appears, and Escape takes the same route.
		Load("Hanger");
		Play("click BackButton", "wait 0.1");
		Assert.Equal("Loading", Application.loadedLevelName);
		Play("wait 2");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Load("Hanger");
		Play("key Escape", "wait 2");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void UpgradesOpensForTheBrowsedShip () {
		// Upgrade prefs are keyed "Ship<n><Part>" with the zero-based ship number. Browsing ship 3
		// makes the upgrades screen read Ship2Thruster, so it shows level 1 and that level's
		// price.
		PlayerPrefs.SetInt("Ship2Thruster", 1);
		Load("Hanger");
		Play("click ShipButton3", "click UpgradesButton", "wait 0.1");
		Assert.Equal("Upgrades", Application.loadedLevelName);
		Assert.Equal("LEVEL 1", Shown("ThrusterLevelLabel"));
		Assert.Equal("1200", Shown("ThrusterPrice"));
		Assert.Equal("LEVEL 0", Shown("ShieldLevelLabel"));
		Assert.Equal("400", Shown("ShieldPrice"));
		Assert.Equal("300", Shown("AmmoPrice"));
	}

	[Fact]
	public void BuyingRaisesTheLevelToUpgradedAndBackSavesItForThatShip () {
		// Setting HangerButtonHandler.CurrentShipNumber directly stands in for browsing in the
		// hangar, so upgrades load for ship index 1.
		Wallet(5000, 0);
		HangerButtonHandler.CurrentShipNumber = 1;
		Load("Upgrades");
		// Three thruster buys take 5000 to 800 coins, 4200 in total, and reach level 3, where the
		// price label reads Upgraded.
		Play("click ThrusterButton", "click ThrusterButton", "click ThrusterButton", "wait 0.1");
		Assert.Equal("LEVEL 3", Shown("ThrusterLevelLabel"));
		Assert.Equal("Upgraded", Shown("ThrusterPrice"));
		Assert.NotNull(Shown("ThrusterLevel4"));
		Assert.Equal("800", Shown("TotalCoins"));
		// A fourth thruster click at level 3 changes neither the level nor the coins. Ammo at 300
		// takes 800 to 500, and the log must hold no exception.
		Play("click ThrusterButton", "click AmmoButton", "wait 0.1");
		Assert.Equal("LEVEL 3", Shown("ThrusterLevelLabel"));
		Assert.Equal("500", Shown("TotalCoins"));
		Assert.DoesNotContain("Exception", log.ToString());
		// Back writes the levels under the ship 1 keys only, leaving ship 0's thruster at 0.
		Play("click BackButton", "wait 0.1");
		Assert.Equal("Hanger", Application.loadedLevelName);
		Assert.Equal(3, PlayerPrefs.GetInt("Ship1Thruster"));
		Assert.Equal(1, PlayerPrefs.GetInt("Ship1Ammo"));
		Assert.Equal(0, PlayerPrefs.GetInt("Ship0Thruster"));
	}

	[Fact]
	public void TooFewCoinsAsksToGoToTheStore () {
		// 100 coins cannot pay for the 400 shield or the 300 ammo. This popup variant offers a
		// trip to the store with Yes and No buttons.
		Wallet(100, 0);
		HangerButtonHandler.CurrentShipNumber = 0;
		Load("Upgrades");
		Play("click ShieldButton", "wait 0.5");
		Assert.Equal("YOU DO NOT HAVE ENOUGH GOLD FOR THIS UPGRADE! GO TO STORE?", Shown("PopupMessage"));
		Assert.Equal("LEVEL 0", Shown("ShieldLevelLabel"));
		// Back is blocked while the popup is open. PopupNo fades the popup out, so its text
		// remains but ends at alpha 0.
		Assert.False(Commands.Click("BackButton"));
		Play("click PopupNo", "wait 0.5");
		Assert.StartsWith("YOU DO NOT HAVE ENOUGH GOLD", Shown("PopupMessage"));
		Assert.EndsWith("[alpha 0]", Shown("PopupMessage"));
		// PopupYes on the second refusal opens the Store without charging, so the coins stay at
		// 100.
		Play("click AmmoButton", "wait 0.5", "click PopupYes", "wait 0.1");
		Assert.Equal("Store", Application.loadedLevelName);
		Assert.Equal(100, PlayerPrefsUtility.GetTotalCoins());
	}

	[Fact]
	public void MusicOffStopsEveryMusicSourceAndOnPlaysTheMenuTrackAgain () {
		OpenSettings();
		// The menu's music source stays alive into Settings, which lets the switch stop it and
		// restart it with the menu track.
		AudioSource music = GameObject.Find("MainMenuBgMusic").GetComponent<AudioSource>();
		Play("click MusicSwitch");
		Assert.False(music.isPlaying);
		// The off state is saved as 0 and shown with the OffButton sprite. Turning it on swaps
		// back to OnButton and replays a clip whose name starts with bg_main_menu.
		Assert.Equal(0, PlayerPrefsUtility.GetMusicOptionOnOff());
		Assert.Equal("Settings-OffButton 1", Shown("MusicSwitch"));
		Play("click MusicSwitch");
		Assert.True(music.isPlaying);
		Assert.StartsWith("bg_main_menu", music.clip.name);
		Assert.Equal("Settings-OnButton", Shown("MusicSwitch"));
	}

	[Fact]
	public void SfxAndAutoTargetSwitchEachOnTheirOwnAndAutoTargetOpensTheLayout () {
		OpenSettings();
		// The button-layout FireWindow exists only while auto target is off.
		Assert.Null(GameObject.Find("FireWindow"));
		// Each switch writes only its own pref, so toggling SFX leaves auto target at 1 and
		// toggling auto target leaves SFX unchanged.
		Play("click SFXSwitch");
		Assert.Equal(0, PlayerPrefsUtility.GetSFXOptionOnOff());
		Assert.Equal(1, PlayerPrefsUtility.GetAutoTargetOptionOnOff());
		Play("click AutoTargetSwitch", "wait 0.1");
		Assert.Equal(0, PlayerPrefsUtility.GetAutoTargetOptionOnOff());
		Assert.Equal(0, PlayerPrefsUtility.GetSFXOptionOnOff());
		Assert.Equal("Settings-OffButton 1", Shown("AutoTargetSwitch"));
		Assert.Equal("FireWindow", Shown("FireWindow"));
		Play("click SFXSwitch");
		Assert.Equal(1, PlayerPrefsUtility.GetSFXOptionOnOff());
		Assert.Equal(0, PlayerPrefsUtility.GetAutoTargetOptionOnOff());
		// Leaving and reopening Settings rebuilds the switches from prefs, so the saved states
		// reappear.
		Play("click SettingsBackButton", "wait 3", "click SettingButton", "wait 0.1");
		Assert.Equal("Settings-OnButton", Shown("SFXSwitch"));
		Assert.Equal("Settings-OffButton 1", Shown("AutoTargetSwitch"));
	}

	[Fact]
	public void TheSliderSavesFourAndAHalfTimesItsValueAndShowsItAgain () {
		OpenSettings();
		// The saved sensitivity is 4.5 times the slider value: 1.5 is stored after the drag, and
		// the click stores 2.4. Constants.JoystickSenstivity is updated to the same value.
		Play("drag SensitivitySlider 40 0");
		Assert.Equal(1.5f, PlayerPrefsUtility.GetJoystickSensitivity());
		Play("click SensitivitySlider");
		Assert.Equal(2.4f, PlayerPrefsUtility.GetJoystickSensitivity(), 3);
		Assert.Equal(2.4f, Constants.JoystickSenstivity, 3);
		// On reopen the slider is set back from the pref as 2.4 / 4.5 ≈ 0.533.
		Play("click SettingsBackButton", "wait 3", "click SettingButton", "wait 0.1");
		Assert.Equal(0.533f, GameObject.Find("SensitivitySlider").GetComponent<UISlider>().value, 3);
	}

	[Fact]
	public void SubmitSavesTheWindowsAndResetPutsBackTheDefaults () {
		OpenSettings();
		// The FireWindow starts at (-98.39, 100.63). Dragging it by (-100, 20) and submitting
		// saves (-198.39, 120.63), while the untouched attract window keeps its saved y of 213.
		Play("click AutoTargetSwitch", "press FireWindow", "drag FireWindow -100 20", "release FireWindow", "click LayoutSubmit", "wait 0.1");
		Assert.Equal(-198.39f, PlayerPrefs.GetFloat("firexpos"), 2);
		Assert.Equal(120.63f, PlayerPrefs.GetFloat("fireypos"), 2);
		Assert.Equal(213f, PlayerPrefs.GetFloat("attractypos"), 2);
		// Submit closes the layout editor and shows the health and ammo bar previews.
		Assert.Null(GameObject.Find("FireWindow"));
		Assert.NotNull(Shown("HealthBarPreview"));
		Assert.NotNull(Shown("AmmoBarPreview"));
		// Reset moves the windows back to their default positions and writes those defaults to
		// prefs, for example fireypos 100.6259 and accelerationypos 56.
		Play("click AutoTargetSwitch", "click LayoutReset");
		Assert.Equal(new Vector3(-98.39188f, 100.6259f, 0), GameObject.Find("FireWindow").transform.localPosition);
		Assert.Equal(100.6259f, PlayerPrefs.GetFloat("fireypos"), 3);
		Assert.Equal(56f, PlayerPrefs.GetFloat("accelerationypos"), 3);
	}

	[Fact]
	public void AWindowDraggedOntoTheDividerSnapsBack () {
		OpenSettings();
		// A 200-unit left drag moves the missile window to x -390. A further 160 left would cross
		// into the divider area, so the window stays at -390 and the log records the marker text.
		Play("click AutoTargetSwitch", "press MissileWindow", "drag MissileWindow -200 0", "wait 0.1");
		Transform window = GameObject.Find("MissileWindow").transform;
		Assert.Equal(new Vector3(-390, 178.7f, 0), window.localPosition);
		Play("drag MissileWindow -160 0", "wait 0.1");
		Assert.Equal(new Vector3(-390, 178.7f, 0), window.localPosition);
		Assert.Contains("eeeennnteerrredd", log.ToString());
		// While the same press continues, even a move back to the right stays held at -390. Only
		// after release does a new drag move the window again.
		Play("drag MissileWindow 50 0");
		Assert.Equal(new Vector3(-390, 178.7f, 0), window.localPosition);
		Play("release MissileWindow", "drag MissileWindow 50 0");
		Assert.Equal(new Vector3(-140, 178.7f, 0), window.localPosition);
	}

	[Fact]
	public void BackReturnsToTheMainMenu () {
		OpenSettings();
		// Here Settings was opened from the menu, so its Back button returns to MainMenu.
		Play("click SettingsBackButton", "wait 0.1");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void SettingsOverThePausedMissionMovesItsButtonsAndBackShowsThePausePanel () {
		Load("Gameplay");
		// Opened from the pause panel, Settings sits over Gameplay with time scale 0. The panel's
		// resume button and the in-mission missile button cannot be clicked behind it.
		Play("wait 1", "click Button-Pause", "click PauseSettings", "wait 0.1");
		Assert.Equal("Gameplay", Application.loadedLevelName);
		Assert.Equal(0, Time.timeScale);
		Assert.False(Commands.Click("PauseResume"));
		Assert.False(Commands.Click("Button-Missile"));
		Play("click AutoTargetSwitch", "press FireWindow", "drag FireWindow -100 20", "release FireWindow", "click LayoutSubmit");
		// The layout submitted here moves the live Button-Fire in the running mission. A second
		// submit with no drag keeps the same position.
		Vector3 saved = new Vector3(-198.39188f, 120.6259f, 0);
		Assert.Equal(saved, GameObject.Find("Button-Fire").transform.localPosition);
		Play("click AutoTargetSwitch", "click LayoutSubmit");
		Assert.Equal(saved, GameObject.Find("Button-Fire").transform.localPosition);
		// Back from this Settings removes the Settings object and brings back the pause panel,
		// whose resume button works again.
		Play("click SettingsBackButton", "wait 0.1");
		Assert.Null(GameObject.Find("Settings"));
		Assert.Equal("PAUSED", Shown("PauseTitle"));
		Assert.True(Commands.Click("PauseResume"));
		Assert.Equal(saved, GameObject.Find("Button-Fire").transform.localPosition);
		// A fresh Gameplay load places Button-Fire at the saved position, so the layout was
		// written to prefs and not just applied to the open scene.
		Load("Gameplay");
		Play("wait 0.1");
		Assert.Equal(saved, GameObject.Find("Button-Fire").transform.localPosition);
	}
}
