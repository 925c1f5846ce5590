/*
 * Drives whole missions through scene loads and Play commands, then checks ships, enemies,
 * weapons, energy bars, pause and the end of a mission. Every test starts with all four power-ups
 * unselected and the random seed at 3, so spawns and timings repeat from run to run. Mission opens
 * a scene through Loading, as the briefing does, and keeps the Spaceship object, which later
 * checks compare to null once it is destroyed. Many waits are placed just before or after a step
 * of the game's schedule, so a change in its timing shows up here.
 */
using System;
using UnityEngine;
using Xunit;

public class GameplayTests : GameTest {
	GameObject ship;

	public GameplayTests () {
		Constants.POWER_UPS_THRUSTER_SELECTED = Constants.POWER_UPS_SHIELD_SELECTED = false;
		Constants.POWER_UPS_AMMO_SELECTED = Constants.POWER_UPS_HYPNOTIZER_SELECTED = false;
		// The exact enemy counts, healths and times asserted below depend on this fixed seed.
		UnityEngine.Random.seed = 3;
	}

	/// <summary>
	/// Opens the objective's mission through Loading, as the briefing does.
	/// </summary>
	void Mission (string scene, int galaxy, int mission, int objective) {
		Utils.SetObjectiveData(galaxy, mission, objective);
		Constants.KEY_LEVEL_TO_LOAD = scene;
		Load("Loading");
		// Loading must have opened the requested scene within 1.1 s, or the assertion fails.
		Play("wait 1.1");
		Assert.Equal(scene, Application.loadedLevelName);
		ship = GameObject.Find("Spaceship");
	}

	static GameObject[] Enemies () { return GameObject.FindGameObjectsWithTag("Enemy"); }

	static float Bar (string name) { return GameObject.Find(name).GetComponent<EnergyBar>().ValueF; }

	static int Count (string name) {
		// Counts every Transform with that name, so all clones of one prefab are counted together.
		return Array.FindAll(UnityEngine.Object.FindObjectsOfType(typeof(Transform)), t => t.name == name).Length;
	}

	/// <summary>
	/// One volley holds fire for 0.05 s, which the tests below expect to fire two shots: health 12
	/// drops to 10 and ammo drops by 2 × AmmonationSubCountLaser.
	/// </summary>
	static void Volley () { Play("press Button-Fire", "wait 0.05", "release Button-Fire"); }

	[Fact]
	public void TheChosenShipAndGalaxyFlyAndEnemiesComeAtTheObjectivesPaceCloseInAndFire () {
		PlayerPrefs.SetInt(GP8Strings.PREF_CURRENT_SHIP_NUMBER, 2);
		PlayerPrefsUtility.SetLastSelectedGalaxy(1);
		Mission("Gameplay", 0, 0, 0);
		Assert.True(ship.transform.Find("Ship2").gameObject.activeSelf);
		Assert.False(ship.transform.Find("Ship0").gameObject.activeSelf);
		Assert.NotNull(GameObject.Find("Planet1"));
		Assert.Null(GameObject.Find("Planet0"));
		Assert.Equal("LaserShot2", SU_Spaceship.laserShotPrefab.name);
		GameObject first = Assert.Single(Enemies());
		float distance = Vector3.Distance(first.transform.position, ship.transform.position);
		Play("wait 9.5");
		Assert.Single(Enemies());
		Assert.True(Vector3.Distance(first.transform.position, ship.transform.position) < distance - 300);
		Assert.True(Vector3.Angle(first.transform.forward, ship.transform.position - first.transform.position) < 1);
		// By 9.5 s the enemy has hit the ship twice: health is 100 − 2 × HealthDecreaseValue.
		Assert.Contains("bar HealthBar = " + (100 - 2 * Constants.HealthDecreaseValue), Commands.Show());
		Play("wait 0.6");
		// The second enemy comes between 9.5 s and 10.1 s, and no third one arrives in the
		// following 10 s.
		Assert.Equal(2, Enemies().Length);
		Play("wait 10");
		Assert.Equal(2, Enemies().Length);
	}

	[Fact]
	public void HeldFireHitsTheTargetedEnemyUntilItsHealthIsGoneAndCountsTheKill () {
		Mission("Gameplay", 0, 2, 0);
		Play("wait 8");
		EnemiesScript enemy = Enemies()[0].GetComponent<EnemiesScript>();
		Assert.Equal(12, enemy.health);
		// The Enemy2 prefab still reads 0, so the health of 12 was set on the spawned copy only.
		Assert.Equal(0, ((GameObject)Resources.Load(Constants.PATH_PREFAB_GAMEPLAY + "Enemy2")).GetComponent<EnemiesScript>().health);
		Volley();
		Play("wait 1");
		Assert.Equal(10, enemy.health);
		Assert.Equal(4000 - 2 * Constants.AmmonationSubCountLaser, Bar("AmmoBar"));
		// Five more volleys at 2 damage each remove the remaining 10 health.
		for (int i = 0; i < 5; i++) {
			Volley();
			Play("wait 1");
		}
		Assert.True(enemy == null);
		Assert.NotNull(GameObject.Find("Explosion(Clone)"));
		Assert.Equal(1, PlayerPrefs.GetInt("TotalKills"));
		Assert.Contains("Radar: blip removed for Enemy2(Clone)", log.ToString());
	}

	[Fact]
	public void TwoEnemiesAliveAtOnceAreEachCountedWhenShotDown () {
		Mission("Gameplay", 0, 0, 0);
		Play("wait 10.1");
		GameObject[] both = Enemies();
		Assert.Equal(2, both.Length);
		// At most 20 volleys, stopping once both enemies are destroyed; a destroyed object
		// compares equal to null.
		for (int i = 0; i < 20 && (both[0] != null || both[1] != null); i++) {
			Volley();
			Play("wait 0.5");
		}
		Assert.True(both[0] == null && both[1] == null);
		Assert.Equal(2, PlayerPrefs.GetInt("TotalKills"));
	}

	[Fact]
	public void AMissileHomesOnTheTargetedEnemyAndDestroysIt () {
		Mission("Gameplay", 0, 0, 0);
		Play("wait 8", "click Button-Missile", "wait 1");
		Assert.Empty(Enemies());
		Assert.NotNull(GameObject.Find("Explosion(Clone)"));
	}

	[Fact]
	public void AMissileOnlyShakesAToughEnemyAndTwoIsTheMissionsLimit () {
		Mission("Gameplay", 2, 4, 0);
		Play("wait 8", "click Button-Missile", "wait 1");
		// In mission 4 of galaxy 2 the enemy survives a missile with 50 health left.
		Assert.Equal(50, Assert.Single(Enemies()).GetComponent<EnemiesScript>().health);
		Assert.Equal(1, GameObject.Find("LaserImpact(Clone)").transform.Find("light").light.intensity);
		// The first missile is already spent, so only one of these two clicks launches: a mission
		// allows two missiles.
		Play("click Button-Missile", "click Button-Missile", "wait 0.1");
		Assert.Equal(1, Count("HomingMissile(Clone)"));
	}

	[Fact]
	public void TheJoystickTurnsTheShipWhileDraggedAndTheAccelerationButtonPushesIt () {
		Mission("Gameplay", 0, 0, 0);
		// Dragging 30 to the right turns the heading toward positive x within 0.1 s.
		Play("drag JoystickArea 30 0", "wait 0.1");
		Vector3 heading = ship.transform.forward;
		Assert.True(heading.x > 0.04f);
		Play("press Button-Acceleration", "wait 2", "release Button-Acceleration");
		// Thrust keeps the heading and pushes along it. Two seconds after release, drag has more
		// than halved the speed.
		Assert.Equal(heading, ship.transform.forward);
		Assert.True(Vector3.Angle(heading, ship.rigidbody.velocity) < 1);
		float speed = ship.rigidbody.velocity.magnitude;
		Assert.True(speed > 20);
		Play("wait 2");
		Assert.True(ship.rigidbody.velocity.magnitude < speed / 2);
	}

	[Fact]
	public void TakingTheArmorOrLeavingItFarBehindBringsTheNextOne () {
		Mission("Gameplay", 0, 0, 0);
		GameObject armor = GameObject.Find("Armor(Clone)");
		// Moving the armor onto the ship collects it, and the next armor appears at once.
		armor.transform.position = ship.transform.position;
		Play("wait 0.1");
		GameObject next = GameObject.Find("Armor(Clone)");
		Assert.True(armor == null);
		Assert.NotNull(next);
		// Beyond CollectableDestroyRange the armor is removed and replaced, so exactly one
		// remains.
		next.transform.position = ship.transform.position + new Vector3(0, 0, Constants.CollectableDestroyRange + 10);
		Play("wait 0.1");
		Assert.True(next == null);
		Assert.Equal(1, Count("Armor(Clone)"));
	}

	[Fact]
	public void LasersAndRammingWearTheShieldDownAndAtZeroTheShipExplodesAndTheMissionFails () {
		Mission("SurvivalMode", 0, 0, 2);
		Play("wait 7");
		Assert.Equal(100 - 2 * Constants.HealthDecreaseValue, Bar("HealthBar"));
		// Ramming the ship with an enemy costs one more HealthDecreaseValue.
		Enemies()[0].transform.position = ship.transform.position;
		Play("wait 0.1");
		Assert.Equal(100 - 3 * Constants.HealthDecreaseValue, Bar("HealthBar"));
		// Waits up to 60 s, in 0.1 s steps, for the ship to be destroyed.
		for (int i = 0; i < 600 && ship != null; i++) Play("wait 0.1");
		Assert.True(ship == null);
		Assert.NotNull(GameObject.Find("Explosion(Clone)"));
		// The result screen must be absent 1.35 s after the wait in which the ship was lost, and
		// present 0.2 s later.
		Play("wait 1.35");
		Assert.Null(Shown("ResultStatusSprite"));
		Play("wait 0.2");
		Assert.Equal("Results_mission failed", Shown("ResultStatusSprite"));
		Assert.Null(Shown("Button-Fire"));
	}

	[Fact]
	public void ClearingTheObjectiveFliesTheShipOffAndFiveSecondsLaterLoadingOpensCommunication () {
		Mission("Gameplay", 0, 1, 0);
		GameStarterScript starter = UnityEngine.Object.FindObjectOfType<GameStarterScript>();
		// Fires only when the targeted enemy is within 420 units, otherwise waits 0.05 s, for at
		// most 900 steps or until the mission is over.
		for (int i = 0; i < 900 && !starter._missionOver; i++) {
			Transform target = SU_Spaceship.GetEnemyOnTarget();
			if (target != null && Vector3.Distance(target.position, ship.transform.position) < 420) Volley();
			else Play("wait 0.05");
		}
		Assert.Contains("Radar: blip removed for Enemy1(Clone)", log.ToString());
		Assert.Null(GameObject.Find("TargetScope"));
		Assert.Null(GameObject.Find("RadarManager"));
		Assert.False(Camera.main.GetComponent<SU_CameraFollow>().enabled);
		// After the mission ends, the ship flies off above speed 500. Loading opens between 4.8 s
		// and 5.1 s, and Communication opens 1.2 s later.
		Play("wait 4.8");
		Assert.True(ship.rigidbody.velocity.magnitude > 500);
		Assert.Empty(Enemies());
		Assert.Equal("Gameplay", Application.loadedLevelName);
		Play("wait 0.3");
		Assert.Equal("Loading", Application.loadedLevelName);
		Play("wait 1.2");
		Assert.Equal("Communication", Application.loadedLevelName);
		Assert.Equal("gameplay_finish", Constants.VALUE_GAMEPLAY_STATUS);
	}

	[Fact]
	public void PowerUpsDoubleThrustAmmoAndShieldAndTheHypnotizerHoldsTheEnemiesFire () {
		Constants.POWER_UPS_THRUSTER_SELECTED = Constants.POWER_UPS_SHIELD_SELECTED = true;
		Constants.POWER_UPS_AMMO_SELECTED = Constants.POWER_UPS_HYPNOTIZER_SELECTED = true;
		Mission("Gameplay", 0, 0, 0);
		// The power-ups double the base 4000 ammo and 100 health seen above. The ammo and shield
		// flags are cleared once applied.
		Assert.Equal(8000, Bar("AmmoBar"));
		Assert.Equal(200, Bar("HealthBar"));
		Assert.Equal(3000, SU_Spaceship.thrusters[0].thrusterForce);
		Assert.False(Constants.POWER_UPS_AMMO_SELECTED || Constants.POWER_UPS_SHIELD_SELECTED);
		Play("wait 11");
		// At 11 s no enemy fire has landed and the hypnotizer flag is cleared. Three seconds later
		// health falls, so the hold on fire is limited in time.
		Assert.Equal(200, Bar("HealthBar"));
		Assert.False(Constants.POWER_UPS_HYPNOTIZER_SELECTED);
		Play("wait 3");
		Assert.True(Bar("HealthBar") < 200);
	}

	[Fact]
	public void UpgradesBoughtForTheShipRaiseItsOwnAmmoThrustAndShield () {
		PlayerPrefs.SetInt(GP8Strings.PREF_CURRENT_SHIP_NUMBER, 1);
		// The handler's ship number is set along with the preference so that the purchases apply
		// to ship 1.
		HangerButtonHandler.CurrentShipNumber = 1;
		PlayerPrefsUtility.SetTotalCoins(5000);
		Load("Upgrades");
		Play("click ShieldButton", "click ShieldButton", "click AmmoButton", "click BackButton", "wait 0.1");
		Mission("Gameplay", 0, 0, 0);
		Assert.Equal(160, Bar("HealthBar"));
		Assert.Equal(5000, Bar("AmmoBar"));
		Assert.Equal(1500, SU_Spaceship.thrusters[0].thrusterForce);
	}

	[Fact]
	public void WhenTheAmmoRunsOutTheGunsFallSilentAndTheShotsGoAfterTheirRange () {
		Mission("Gameplay", 0, 0, 0);
		Assert.Equal(1, PlayerPrefs.GetInt(Constants.KEY_AMMONATION_AVAILABLE));
		// Holding fire for 16 s empties the ammo and clears the ammo-available preference. Within
		// 3 s more every LaserShot0 clone is gone past its range.
		Play("press Button-Fire", "wait 16");
		Assert.Equal(0, Bar("AmmoBar"));
		Assert.Equal(0, PlayerPrefs.GetInt(Constants.KEY_AMMONATION_AVAILABLE));
		Play("wait 3");
		Assert.Equal(0, Count("LaserShot0(Clone)"));
	}

	[Fact]
	public void EscapeFreezesTheMissionUnderThePausePanelAndSettingsOpenOverIt () {
		Mission("Gameplay", 0, 0, 0);
		Play("key Escape");
		Vector3 enemy = Enemies()[0].transform.position;
		Play("wait 1");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(enemy, Enemies()[0].transform.position);
		Assert.Equal("PAUSED", Shown("PauseTitle"));
		Assert.Null(Shown("HealthBar"));
		// Under the pause panel the pause button cannot be clicked.
		Assert.False(Commands.Click("Button-Pause"));
		Play("click PauseSettings", "wait 0.2");
		Assert.NotNull(GameObject.Find("Settings"));
		Assert.Null(Shown("PauseTitle"));
		Play("click SettingsBackButton", "wait 0.1");
		Assert.Null(GameObject.Find("Settings"));
		Play("click PauseResume", "wait 1");
		Assert.Equal(1, Time.timeScale);
		Assert.NotEqual(enemy, Enemies()[0].transform.position);
		Assert.Null(Shown("PauseTitle"));
		Assert.Equal("HealthBar", Shown("HealthBar"));
	}

	[Fact]
	public void FromThePausePanelRestartReloadsTheMissionAndHomeReturnsToTheMenu () {
		Mission("SurvivalMode", 0, 0, 2);
		Play("click Button-Pause", "click PauseRestart", "wait 0.1");
		Assert.Equal("Loading", Application.loadedLevelName);
		// Restart sets the time scale back to 1 even though pause had set it to 0.
		Assert.Equal(1, Time.timeScale);
		Play("wait 1.1");
		Assert.Equal("SurvivalMode", Application.loadedLevelName);
		Play("click Button-Pause", "click PauseHome", "wait 1.2");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void TrainingFromTheMenuSendsOneEnemyAndEndsOnceItIsDown (bool afterLevelMap) {
		// Constants holds static values, so the enemy count is cleared here to keep one left by
		// another test from shaping Training.
		Constants.VALUE_TOTAL_NUMBER_OF_ENEMIES = null;
		Load("MainMenu");
		// This case visits the level map and comes back before Training, which must still work
		// afterwards.
		if (afterLevelMap) Play("wait 3.5", "click PlayButton", "wait 3.5", "click BackButton", "wait 4.7");
		Play("click TrainingButton", "wait 2.2");
		Assert.Equal("Training", Application.loadedLevelName);
		EnemiesScript enemy = Assert.Single(Enemies()).GetComponent<EnemiesScript>();
		Assert.Equal(9, enemy.health);
		Assert.Equal(8, enemy.EnemyFireDelay);
		Play("wait 8");
		// Five volleys at 2 damage each cover the 9 health.
		for (int i = 0; i < 5; i++) {
			Volley();
			Play("wait 1");
		}
		Assert.True(enemy == null);
		Assert.True(((GameStarterScript)UnityEngine.Object.FindObjectOfType(typeof(GameStarterScript)))._missionOver);
		// For 20 more seconds Training stays loaded and sends no new enemy.
		Play("wait 20");
		Assert.Equal("Training", Application.loadedLevelName);
		Assert.Empty(Enemies());
		Assert.DoesNotContain("Exception", log.ToString());
	}
}
