/*
 * Tests the launch path: the splash logo fading in and out, the defaults written on first launch,
 * the menu music and labels, and saves kept across a Host.Reset. It also covers the quit popup
 * blocking other taps and the logging of a scene that does not exist. MenuTrack checks that the
 * menu music is playing and returns the name of its clip.
 */
using UnityEngine;
using Xunit;

public class StartTests : GameTest {
	[Fact]
	public void FirstLaunchFadesTheSplashWritesDefaultsAndOpensTheMenu () {
		Load("SplashScreen");
		// While the logo is transparent, Shown adds an alpha suffix: it is at 0 at 0.4 s, opaque
		// at 1.4 s and fading by 2.6 s.
		Play("wait 0.4");
		Assert.Equal("Logo [alpha 0]", Shown("Logo"));
		Play("wait 1");
		Assert.Equal("Logo", Shown("Logo"));
		Play("wait 1.2");
		Assert.StartsWith("Logo [alpha 0.", Shown("Logo"));
		Play("wait 0.5");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("musicToggle"));
		Assert.Equal(1, PlayerPrefs.GetInt("SFXToggle"));
		Assert.Equal(1, PlayerPrefs.GetInt("ShipNumber1"));
		// The fallbacks 1 and -1 make a missing key fail these checks, so both keys must have been
		// written as 0.
		Assert.Equal(0, PlayerPrefs.GetInt("galaxy0Mission0Objective0is locked", 1));
		Assert.Equal(0, PlayerPrefs.GetInt("Ship3Ammo", -1));
		Assert.Equal("bg_main_menu1", MenuTrack());
		Assert.Equal("0", Shown("CoinsLabel"));
		Assert.Equal("0", Shown("EmeraldLabel"));
		Assert.Equal("LEVEL: 1", Shown("UserLevelLabel"));
		Assert.Equal("CURRENT XP: 0", Shown("XPCurrentLabel"));
		Assert.Equal("XP NEEDED: 300", Shown("XPRequiredLabel"));
		// PlayButton appears only after a further 2.5 s, placed at (0, -200, 0).
		Assert.Null(GameObject.Find("PlayButton"));
		Play("wait 2.5");
		Assert.Equal(new Vector3(0, -200, 0), GameObject.Find("PlayButton").transform.position);
	}

	static string MenuTrack () {
		AudioSource music = GameObject.Find("MainMenuBgMusic").GetComponent<AudioSource>();
		Assert.True(music.isPlaying);
		return music.clip.name;
	}

	[Fact]
	public void SecondStartKeepsTheSavesAndPlaysTheNextTrack () {
		Load("SplashScreen");
		Play("wait 3.5");
		PlayerPrefsUtility.SetTotalCoins(1200);
		PlayerPrefs.SetInt("ShipNumber2", 1);
		// Host.Reset starts a second launch while PlayerPrefs keep the coins and ship set before
		// it.
		Host.Reset();
		Load("SplashScreen");
		Play("wait 3.5");
		Assert.Equal(1, PlayerPrefs.GetInt("ShipNumber2"));
		Assert.Equal("1200", Shown("CoinsLabel"));
		Assert.Equal("bg_main_menu3", MenuTrack());
	}

	[Fact]
	public void EscapeAsksBeforeQuittingAndOnlyThePopupTakesTaps () {
		Load("MainMenu");
		Play("wait 2", "key Escape", "wait 0.5");
		Assert.Equal("Are you sure you want to quit?", Shown("PopupMessage"));
		// Commands.Click returns false while the quit popup takes all taps, and true again for
		// RateButton once No has closed it.
		Assert.False(Commands.Click("PlayButton"));
		Play("click PopupNo", "wait 0.5");
		Assert.StartsWith("Are you sure you want to quit? [alpha 0", Shown("PopupMessage"));
		Assert.True(Commands.Click("RateButton"));
		Play("key Escape", "click PopupYes");
		Assert.True(Host.quitRequested);
	}

	[Fact]
	public void AMissingSceneIsLoggedAndTheGameStaysWhereItIs () {
		Load("MainMenu");
		Application.LoadLevel("Avatars");
		// One Host.Frame is enough for the failed load to be logged, with the index -1, while the
		// MainMenu scene stays loaded.
		Host.Frame();
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Contains("Level 'Avatars' (-1) couldn't be loaded", log.ToString());
	}
}
