/*
 * Holds the game's tuning numbers, resource paths, player-facing messages, lookup keys and ring
 * layouts as static members of one class. Const members are fixed. The others are plain static
 * fields that any script may reassign, and every reader sees the new value for the rest of the
 * run, across scene loads. The VALUE_ strings start null and stay null until something assigns
 * them. EnemiesScript parses four of them in Start outside the training level, so they must be set
 * before an enemy starts there. EnemiesScript also reads the hypnotizer power-up flag and clears
 * it.
 */
using UnityEngine;

public class Constants
{

    #region Framerate
    /// <summary>
    /// A plain static int, not const, so it can be changed at run time like most fields here.
    /// </summary>
    public static int ApplicationFrameRate = 60;
    public static bool CheckGameCenterActivationAtLaunch = true;
    #endregion

    #region Joystick

    /// <summary>
    /// Const and fixed at 4.5. The separate JoystickSenstivity field below is a mutable static that
    /// starts at 2.0.
    /// </summary>
    public const float MaximumJoystickSensitiviy = 4.5f;
    /// <summary>
    /// Starts at 0.0. Because it is static, every script reads and writes the same single value.
    /// </summary>
    public static float HEALTH_BAR_VALUE_F = 0.0f;

    public static int JoystickDragSpeedLimit = 50000;
    public static int JoystickHorizontalMultiplier = 2000;
    /// <summary>
    /// No unit is given here. The vertical value is five times the horizontal one (10000 against
    /// 2000).
    /// </summary>
    public static int JoystickVerticalMiltiplier = 10000;
    
    #endregion

    #region Ammonation Details

    public static int AmmonationSubCountLaser = 20;
    /// <summary>
    /// The destroy range is 1000 larger than the spawn range (3000 against 2000).
    /// </summary>
    public static int CollectableSpawnRange = 2000;
    public static int CollectableDestroyRange = 3000;
    /// <summary>
    /// The spawn range that EnemiesScript gives the training level's enemy.
    /// </summary>
    public static int EnemySpawnRange = 1800;
    public static int HealthDecreaseValue = 5;
    public static float JoystickSenstivity = 2.0F;

    #endregion

    #region Camera Shake Effects

    /// <summary>
    /// Each event has a duration and a magnitude, and both grow from fire (0.2, 0.5) to hit (0.4,
    /// 1.0) to destroy (1.0, 3.0).
    /// </summary>
    public static float CameraShakeDurationOnFire = 0.2f;
    public static float CameraShakeMagnitudeOnFire = 0.5f;

    public static float CameraShakeDurationOnHit = 0.4f;
    public static float CameraShakeMagnitudeOnHit = 1.0f;

    public static float CameraShakeDurationOnDestroy = 1.0f;
    public static float CameraShakeMagnitudeOnDestroy = 3.0f;

    #endregion

    #region Paths

    /// <summary>
    /// Each path ends with a slash so a prefab name can be appended directly: PATH_PREFAB_GAMEPLAY
    /// plus a name gives "Prefabs/Gameplay/" followed by that name.
    /// </summary>
    public static string PATH_PREFAB_COMMUNICATION = "Prefabs/Communication/";
    public static string PATH_PREFAB_GAMEPLAY = "Prefabs/Gameplay/";
    public static string PATH_PREFAB_LASERSHOTS = "Prefabs/Lasershots/";

    #endregion

    #region Strings

    /// <summary>
    /// These are const messages. The first ends in a question; the second has the same wording
    /// without it.
    /// </summary>
    public const string MessageForNotEnoughCoins = "YOU DO NOT HAVE ENOUGH GOLD FOR THIS UPGRADE! GO TO STORE?";
    public const string MessageForNotEnoughCoinsWithOkPopup = "YOU DO NOT HAVE ENOUGH GOLD FOR THIS UPGRADE!";
    public const string MessageForNotEnoughCoinsForPowerUp = "YOU DO NOT HAVE ENOUGH GOLD FOR THIS POWER-UP!";
    public const string MessageForApplicationQuit = "Are you sure you want to quit?";

    #endregion

    #region Additional-Features Stage Dependables

    /// <summary>
    /// Lookup keys match by exact text, so anything already using this key depends on this spelling
    /// as it stands.
    /// </summary>
    public static string KEY_AMMONATION_AVAILABLE = "isAmmonationavailabe";
    /// <summary>
    /// Each value is a folder and name with no file extension.
    /// </summary>
    public static string NAME_FOR_MAIN_MENU_BG_MUSIC = "Music/bg_main_menu";
    public static string NAME_FOR_GAMEPLAY_BG_MUSIC = "Music/bg_gameplay";
    public static string NAME_FOR_COMMUNICATIONS_BG_MUSIC_START = "Music/bg_music_communication_start";
    public static string NAME_FOR_COMMUNICATIONS_BG_MUSIC_FINISH = "Music/bg_music_communication_finish";

    #endregion

    #region Facebook Details

    public static string FACEBOOK_BASE_URL = "http://dev.gamehost.example/battleofgalaxies/";

    /// <summary>
    /// Each VALUE_ field below pairs with the KEY_ const after it. The VALUE_ fields have no
    /// initializer, so they stay null until assigned, and int.Parse or float.Parse on a null one
    /// throws ArgumentNullException.
    /// </summary>
    public static string VALUE_TOTAL_NUMBER_OF_ENEMIES;
    public const string KEY_TOTAL_NUMBER_OF_ENEMIES = "total_no_of_enemies";

    public static string VALUE_ENEMIES_AT_A_TIME;
    public const string KEY_ENEMIES_AT_A_TIME = "enemies_at_a_time"; 

    public static string VALUE_FIRE_DELAY_ENEMIES;
    public const string KEY_FIRE_DELAY_ENEMIES = "fire_delay_enemies";

    /// <summary>
    /// EnemiesScript parses this with float.Parse and uses it as its smoothTime lerp rate. For
    /// example, "5" gives a per-frame fraction of Time.deltaTime * 5.
    /// </summary>
    public static string VALUE_ENEMY_SPEED;
    public const string KEY_ENEMY_SPEED = "enemy_speed"; 

    /// <summary>
    /// EnemiesScript parses this with int.Parse, so it must hold a whole number: text such as
    /// "1800.5" throws FormatException.
    /// </summary>
    public static string VALUE_ENEMY_SPAWN_DISTANCE;
    public const string KEY_ENEMY_SPAWN_DISTANCE = "spawn_distance";
    
    /// <summary>
    /// EnemiesScript uses this only when an enemy's health is still 0 at Start.
    /// </summary>
    public static string VALUE_ENEMY_HEALTH;
    public const string KEY_ENEMY_HEALTH = "enemy_health";

    public static string VALUE_OBJECTIVE_COINS;
    public const string KEY_OBJECTIVE_COINS = "coins";

    public static string VALUE_OBJECTIVE_EMERALD;
    public const string KEY_OBJECTIVE_EMERALD = "emerald";

    public static string VALUE_OBJECTIVE_XP;
    public const string KEY_OBJECTIVE_XP = "xp";

    public static string VALUE_OBJECTIVE_RINGS;
    public const string KEY_OBJECTIVE_RINGS = "rings";

    public static string VALUE_OBJECTIVE_DIFFICULTY;
    public const string KEY_OBJECTIVE_DIFFICULTY = "difficulty";

    public static string VALUE_OBJECTIVE_DESCRIPTION;
    public const string KEY_OBJECTIVE_DESCRIPTION = "description";

    public static string VALUE_OBJECTIVE_TYPE_OF_ENEMY;
    public const string KEY_OBJECTIVE_TYPE_OF_ENEMY = "enemytype";

    /// <summary>
    /// One status field is shared by two keys, the start key and the finish key below.
    /// </summary>
    public static string VALUE_GAMEPLAY_STATUS;
    public const string KEY_GAMEPLAY_START = "gameplay_start";
    public const string KEY_GAMEPLAY_FINISH = "gameplay_finish";

    /// <summary>
    /// These music keys have no matching VALUE_ field in this class.
    /// </summary>
    public const string KEY_MAIN_MENU_MUSIC_NUMBER = "main_menu_music_no";
    public const string KEY_GAMEPLAY_MUSIC_NUMBER = "gameplay_music_no";

    public static string KEY_FACEBOOK_ID = "facebookID";
    public static string KEY_FACEBOOK_NAME = "facebookName";

    #endregion

    #region For Power-Ups

    /// <summary>
    /// All four power-up flags start false. Being static, a selection stays in effect across scene
    /// loads until something resets it.
    /// </summary>
    public static bool POWER_UPS_THRUSTER_SELECTED = false;
    public static bool POWER_UPS_SHIELD_SELECTED = false;
    public static bool POWER_UPS_AMMO_SELECTED = false;
    /// <summary>
    /// While this is true, EnemiesScript.Fire returns without shooting. Each enemy that starts
    /// while it is set runs its own Hypnotize timer, and the first timer to finish clears the flag
    /// for every enemy.
    /// </summary>
    public static bool POWER_UPS_HYPNOTIZER_SELECTED = false;

    /// <summary>
    /// Used as a count of seconds in EnemiesScript's WaitForSeconds.
    /// </summary>
    public const int HypnotizerTime = 10;
    public const int MissileCount = 2;

    #endregion

    #region Level Stuff

    public static string KEY_LEVEL_TO_LOAD = "levelToLoad";
    /// <summary>
    /// Every ring array holds 13 points, and all share the same z values: 200, 350, then steps of
    /// 250 up to 2850, then 3200. Only x and y change from layout to layout. The arrays are not
    /// readonly, so writing an element changes that layout for every later reader.
    /// </summary>
    public static Vector3 [] RingsArray1 = new Vector3[]
    {
        new Vector3(0,0,200),new Vector3(0,0,350),new Vector3(10,0,600),new Vector3(20,0,850),new Vector3(30,0,1100),new Vector3(0,0,1350),
        new Vector3(0,0,1600),new Vector3(0,10,1850),new Vector3(0,20,2100),new Vector3(0,30,2350),new Vector3(0,40,2600),new Vector3(0,50,2850),
        new Vector3(0,50,3200)
    };

    public static Vector3[] RingsArray2 = new Vector3[]
    {
        new Vector3(0,0,200),new Vector3(0,10,350),new Vector3(0,20,600),new Vector3(0,30,850),new Vector3(0,40,1100),new Vector3(0,50,1350),
        new Vector3(0,60,1600),new Vector3(0,50,1850),new Vector3(0,40,2100),new Vector3(0,30,2350),new Vector3(0,20,2600),new Vector3(0,10,2850),
        new Vector3(0,0,3200)
    };

    public static Vector3[] RingsArray3 = new Vector3[]
    {
        new Vector3(0,0,200),new Vector3(0,10,350),new Vector3(0,20,600),new Vector3(0,30,850),new Vector3(0,40,1100),new Vector3(0,40,1350),
        new Vector3(0,30,1600),new Vector3(0,20,1850),new Vector3(0,10,2100),new Vector3(0,0,2350),new Vector3(0,0,2600),new Vector3(0,0,2850),
        new Vector3(0,0,3200)
    };

    public static Vector3[] RingsArray4 = new Vector3[]
    {
        new Vector3(0,0,200),new Vector3(0,20,350),new Vector3(10,30,600),new Vector3(20,40,850),new Vector3(0,30,1100),new Vector3(0,10,1350),
        new Vector3(0,10,1600),new Vector3(0,-10,1850),new Vector3(0,-20,2100),new Vector3(0,-10,2350),new Vector3(0,0,2600),new Vector3(0,0,2850),
        new Vector3(0,0,3200)
    };

    public static Vector3[] RingsArray5 = new Vector3[]
    {
        new Vector3(0,0,200),new Vector3(0,20,350),new Vector3(10,20,600),new Vector3(20,30,850),new Vector3(30,30,1100),new Vector3(40,50,1350),
        new Vector3(30,50,1600),new Vector3(20,40,1850),new Vector3(10,40,2100),new Vector3(0,30,2350),new Vector3(0,30,2600),new Vector3(10,20,2850),
        new Vector3(0,10,3200)
    };

    public static Vector3[] RingsArray6 = new Vector3[]
    {
        new Vector3(0,0,200),new Vector3(20,20,350),new Vector3(0,40,600),new Vector3(20,60,850),new Vector3(0,40,1100),new Vector3(20,20,1350),
        new Vector3(0,40,1600),new Vector3(20,50,1850),new Vector3(0,30,2100),new Vector3(20,20,2350),new Vector3(0,10,2600),new Vector3(20,0,2850),
        new Vector3(0,-20,3200)
    };

    public static Vector3[] RingsArray7 = new Vector3[]
    {
        new Vector3(0,0,200),new Vector3(20,10,350),new Vector3(40,20,600),new Vector3(60,20,850),new Vector3(60,30,1100),new Vector3(60,30,1350),
        new Vector3(60,30,1600),new Vector3(40,10,1850),new Vector3(40,20,2100),new Vector3(40,30,2350),new Vector3(20,40,2600),new Vector3(20,50,2850),
        new Vector3(0,200,3200)
    };

    public static Vector3[] RingsArray8 = new Vector3[]
    {
        new Vector3(0,30,200),new Vector3(0,50,350),new Vector3(10,70,600),new Vector3(20,90,850),new Vector3(30,100,1100),new Vector3(50,100,1350),
        new Vector3(80,100,1600),new Vector3(80,100,1850),new Vector3(110,100,2100),new Vector3(110,100,2350),new Vector3(140,100,2600),new Vector3(140,100,2850),
        new Vector3(140,100,3200)
    };

    public static Vector3[] RingsArray9 = new Vector3[]
    {
        new Vector3(0,0,200),new Vector3(0,0,350),new Vector3(10,0,600),new Vector3(30,0,850),new Vector3(50,0,1100),new Vector3(20,0,1350),
        new Vector3(0,0,1600),new Vector3(-30,10,1850),new Vector3(-50,20,2100),new Vector3(-70,30,2350),new Vector3(-100,40,2600),new Vector3(-100,50,2850),
        new Vector3(-140,50,3200)
    };

    public static Vector3[] RingsArray10 = new Vector3[]
    {
        new Vector3(20,0,200),new Vector3(40,30,350),new Vector3(70,30,600),new Vector3(100,30,850),new Vector3(130,60,1100),new Vector3(100,60,1350),
        new Vector3(100,60,1600),new Vector3(100,90,1850),new Vector3(100,90,2100),new Vector3(100,130,2350),new Vector3(70,130,2600),new Vector3(40,150,2850),
        new Vector3(10,200,3200)
    };

    /// <summary>
    /// Here x repeats 0, 40, 0, -40 every four rings, and y is 20 only at the x = 40 points.
    /// </summary>
    public static Vector3[] RingsArray11 = new Vector3[]
    {
        new Vector3(0,0,200),new Vector3(40,20,350),new Vector3(0,0,600),new Vector3(-40,0,850),new Vector3(0,0,1100),new Vector3(40,20,1350),
        new Vector3(0,0,1600),new Vector3(-40,0,1850),new Vector3(0,0,2100),new Vector3(40,20,2350),new Vector3(0,0,2600),new Vector3(-40,0,2850),
        new Vector3(0,0,3200)
    };

    public static Vector3[] RingsArray12 = new Vector3[]
    {
        new Vector3(0,0,200),new Vector3(30,0,350),new Vector3(60,20,600),new Vector3(90,0,850),new Vector3(130,50,1100),new Vector3(90,50,1350),
        new Vector3(90,50,1600),new Vector3(90,100,1850),new Vector3(90,120,2100),new Vector3(90,130,2350),new Vector3(90,160,2600),new Vector3(90,180,2850),
        new Vector3(90,200,3200)
    };

    public static Vector3[] RingsArray13 = new Vector3[]
    {
        new Vector3(0,20,200),new Vector3(40,40,350),new Vector3(0,30,600),new Vector3(-40,30,850),new Vector3(0,30,1100),new Vector3(40,40,1350),
        new Vector3(0,40,1600),new Vector3(-40,60,1850),new Vector3(0,60,2100),new Vector3(40,20,2350),new Vector3(0,20,2600),new Vector3(-40,20,2850),
        new Vector3(0,50,3200)
    };

    public static Vector3[] RingsArray14 = new Vector3[]
    {
        new Vector3(0,0,200),new Vector3(30,30,350),new Vector3(60,30,600),new Vector3(90,30,850),new Vector3(130,60,1100),new Vector3(160,60,1350),
        new Vector3(190,60,1600),new Vector3(190,120,1850),new Vector3(190,120,2100),new Vector3(190,120,2350),new Vector3(190,160,2600),new Vector3(190,160,2850),
        new Vector3(190,200,3200)
    };

    public static Vector3[] RingsArray15 = new Vector3[]
    {
        new Vector3(0,0,200),new Vector3(20,-30,350),new Vector3(-20,-50,600),new Vector3(20,-30,850),new Vector3(0,-50,1100),new Vector3(50,-30,1350),
        new Vector3(60,0,1600),new Vector3(90,30,1850),new Vector3(90,60,2100),new Vector3(130,100,2350),new Vector3(100,140,2600),new Vector3(60,150,2850),
        new Vector3(20,200,3200)
    };

    #endregion
}
