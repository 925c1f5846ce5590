/*
 * Holds the game's shared names as static members: a scene-state enum, scene names for loading,
 * PlayerPrefs keys, resource paths and names, per-mission dialogue text, store and leaderboard
 * identifiers, and two state strings. Nothing here runs logic; other classes read these fields
 * directly, so a changed string quietly changes the scene, save key or resource that a caller
 * reaches. Constants are compiled into each use, plain static fields are read at run time and can
 * be reassigned, and readonly fields only forbid replacing the reference, not editing an array's
 * or dictionary's contents.
 */
using UnityEngine;
using System.Collections.Generic;

public class GP8Strings  {
	/// <summary>
	/// Members take the implicit values 0 (SplashScene) to 7 (SelectTrack) in declaration order, so
	/// inserting or reordering members changes what any stored or compared number means.
	/// </summary>
	public enum GameStates
	{
		SplashScene,
		MainMenu,
		Race,
		Garage,
		Addons,
		Settings,
		Tutorial,
		SelectTrack
	};

	#region resource_level_names
	/// <summary>
	/// These three are const, unlike the fields after them, so their text is copied into every use
	/// at compile time and a change needs the using code rebuilt.
	/// </summary>
	public const string ADS_ID_MOPUB_ANDROID_TABLET 					= "YOUR_MOPUB_TABLET_AD_UNIT_ID";
	public const string ADS_ID_MOPUB_ANDROID_PHONE 					= "YOUR_MOPUB_PHONE_AD_UNIT_ID";
	public const string ANALYTICS_ID_ANDROID                         = "YOUR_ANALYTICS_API_KEY";
	/// <summary>
	/// Unity loads a scene by its name, so each of these must match a scene in the build settings
	/// exactly. The splash scene passes the main scene name straight to Application.LoadLevelAsync
	/// in both of its branches.
	/// </summary>
	public static string RESOURCE_LEVEL_NAME_FOR_SPLASH               = "SplashScreen";
	public static string RESOURCE_LEVEL_NAME_FOR_MAIN_SCENE          = "MainMenu";
	public static string RESOURCE_LEVEL_NAME_FOR_TRAINING            = "Training";
	public static string RESOURCE_LEVEL_NAME_FOR_LOADING_SCENE       = "Loading";
	/// <summary>
	/// Although it sits in this region, this is a PlayerPrefs key, not a scene name.
	/// </summary>
	public static string PREF_KEY_FIRST_TIME_LOAD                    = "apploadingfirsttime";
	public static string RESOURCE_LEVEL_NAME_FOR_GAME_PLAY           = "Gameplay";
	public static string RESOURCE_LEVEL_NAME_FOR_LEVEL_MAP           = "LevelsMap";
	public static string RESOURCE_LEVEL_NAME_FOR_SURVIVAL_MODE       = "SurvivalMode";
	public static string RESOURCE_LEVEL_NAME_FOR_COMMUNICATION       = "Communication";
	public static string RESOURCE_LEVEL_NAME_FOR_SETTINGS            = "Settings";
	public static string RESOURCE_LEVEL_NAME_FOR_AVATAR              = "Avatars";
	public static string RESOURCE_LEVEL_NAME_FOR_HANGER              = "Hanger";
	public static string RESOURCE_LEVEL_NAME_FOR_POWERUPS            = "PowerUps";
	public static string RESOURCE_LEVEL_NAME_FOR_UPGRADES            = "Upgrades";
	#endregion
	
	#region Pref_Keys
	/// <summary>
	/// PlayerPrefs stores each value under the exact key text, so renaming any key here leaves data
	/// saved under the old text unread, and an existing player's settings or balances then read as
	/// unset.
	/// </summary>
	public static string PREF_KEY_MUSIC_SWITCH						= "musicToggle";
	public static string PREF_KEY_SFX_SWITCH                         = "SFXToggle";
	public static string PREF_KEY_AUTO_TARGET_SWITCH                 = "autoTargetToggle";
	public static string PREF_KEY_JOYSTICK_SENSITIVITY               = "joysticksensitivity";
	public static string PREF_KEY_LAST_SELECTED_GALAXY               = "lastselectedgalaxy";
	public static string PREF_KEY_TOTAL_COINS                        = "totalcoins";
	public static string PREF_KEY_TOTAL_EMERALDS                     = "totalemeralds";
	public static string PREF_KEY_MISSION_NUMBER                     = "missionnumber";
	public static string PREF_KEY_OBJECTIVE_NUMBER                   = "objectivenumber";
	public static string PREF_KEY_XP_LEVEL                           = "xplevel";
	public static string PREF_KEY_USER_LEVEL                         = "userlevel";
	/// <summary>
	/// On first launch the splash scene writes 0 here and 1, 0, 0, 0 to the four ship keys below.
	/// </summary>
	public static string PREF_CURRENT_SHIP_NUMBER                    = "CurrentShipNumber";
	public static string PREF_SHIP_1                                 = "ShipNumber1";
	public static string PREF_SHIP_2                                 = "ShipNumber2";
	public static string PREF_SHIP_3                                 = "ShipNumber3";
	public static string PREF_SHIP_4                                 = "ShipNumber4";
	#endregion
	
	#region Plugin_Cloud_Ids

    /// <summary>
    /// Folder paths end with a slash so that a name can be appended directly: MusicPrefabs/ plus
    /// BackgroundMusic gives MusicPrefabs/BackgroundMusic. Without the slash the two would run
    /// together into one wrong name.
    /// </summary>
    public  static readonly string RESOURCE_PATH_FOR_PLUGINS_PREFABS                    = "PluginsPrefabs/";
    public static readonly string RESOURCE_PATH_FOR_MUSIC_PREFABS = "MusicPrefabs/";
    /// <summary>
    /// If these are loaded through Resources.Load, each must match a prefab's path inside a
    /// Resources folder, without its file extension.
    /// </summary>
    public  static readonly string RESOURCE_NAME_FOR_ADS_MEDIATOR                       = "MoPubManager";
    public  static readonly string RESOURCE_NAME_FOR_CHARTBOOST_MANAGER                 = "ChartboostManager";
    public  static readonly string RESOURCE_NAME_FOR_ADS_EVENTLISTENER                  = "AdsEventListener";
    public  static readonly string RESOURCE_NAME_FOR_LEADERBOARDSANDACHIEVEMENTS_EVENTLISTENER = "GameCenterEventListener";
    public  static readonly string RESOURCE_NAME_FOR_LEADERBOARDSANDACHIEVEMENTS_MANAGER = "GameCenterManager";
    public  static readonly string RESOURCE_NAME_FOR_INAPPS_EVENTLISTENER               = "InAppsEventListener";
    public  static readonly string RESOURCE_NAME_FOR_FACEBOOK_UTILITY                   = "FacebookUtility";
    public  static readonly string RESOURCE_NAME_FOR_BACKGROUND_MUSIC = "BackgroundMusic";
    public  static readonly string RESOURCE_NAME_FOR_MEDIA_EVENTLISTENER = "MediaEventListener";
    #endregion

    #region Mission_Status_String
    /// <summary>
    /// This audio folder path contains spaces and ends with a slash; keep both exactly when editing
    /// or moving it.
    /// </summary>
    public static readonly string RESOURCE_PATH_FOR_AUDIO_FILES                         = "Sounds/Carumba Sound Tracks/";
	
	//GALAXY1_MISSION1_OBJECTIVE1_Values
	public static string[]G1_MI1_OBJ1_START								= new string[]{ 
		"Commander! You are about to enter the critical Zone! Keep your eyes open… We can sense 5 ships nearby that belong to this territory… Best of Luck!"
	};
	
	/// <summary>
	/// Each mission has five arrays: OBJ1_START, OBJ1_FINISH, OBJ2_START, OBJ2_FINISH and
	/// OBJ3_START, with no OBJ3_FINISH. The OBJ1 arrays and the FINISH arrays hold one line each,
	/// while OBJ2_START and OBJ3_START hold two, so reading element 1 works only on those two
	/// kinds.
	/// </summary>
	public static string[]G1_MI1_OBJ1_FINISH								= new string[]{ 
		"Bravo! We knew it before that you’re the best guy to perform this job! But this is not the end! We still have to destroy more of these tribal ships to conquer this station."
	};
	
	//G1_MI1_OBJ2_Values
	public static string[]G1_MI1_OBJ2_START								= new string[]{ 
		"Here they are! Another 5 battle ships nearby! We want no survivals Commander!",
		"So this is the new Kid who tried to infiltrate! We’ll take care now that he stays here for the rest of his life!"
	};
	
	/// <summary>
	/// In every two-line array, the first line addresses the Commander by that title and the second
	/// is the opposing side's line, so the order inside these arrays matters.
	/// </summary>
	public static string[]G1_MI1_OBJ2_FINISH							= new string[]{ 
		"Commander! We can sense that the territory HQ is sending forces in a huge number. We are sending back up force and we will occupy this territory but you need to escape from here now."
	};
	//G1_MI1_OBJ3_Values
	public static string[]G1_MI1_OBJ3_START								= new string[]{
		"We have discovered the safest path for you to escape from this station Commander! Follow the Rings and pass through each the Ring to get away safely. You will be invisible for the tribes unless you move out of the Rings.",
		"Spread everywhere and if you find this infiltrator anywhere, destroy him! We won’t let him run easily. No mercy!"
	};
	
	
	//GALAXY1_MISSION2_OBJECTIVE1_Values
	public static string[]G1_MI2_OBJ1_START								= new string[]{ 
		"This is a new territory! Stay alert! Another 3 ships are here and we need to get them vaporized!"
	};
	
	/// <summary>
	/// This line ends with a trailing space, as do several others; exact text comparison or width
	/// measurement will include it.
	/// </summary>
	public static string[]G1_MI2_OBJ1_FINISH								= new string[]{ 
		"Wasn’t that easy! Excellent job Commander! "
	};
	
	//G1_MI2_OBJ2_Values
	public static string[]G1_MI2_OBJ2_START								= new string[]{ 
		"Ready for some more destruction? 5 More fighters are coming ahead of you? So what are you waiting for Commander? Bulls Eye!",
		"We’ll now let you know what we are! Fire!!!"
	};
	
	/// <summary>
	/// G1_MI1 and G1_MI2 have identical OBJ3_START arrays. The first OBJ3_START line is the same in
	/// all fifteen missions, so rewording it means editing every copy.
	/// </summary>
	public static string[]G1_MI2_OBJ2_FINISH							= new string[]{ 
		"We knew it was a piece of cake for you Commander! The tribal force has turned Furious. You need to escape now and we will take care of the rest. Run!!!"
	};
	//G1_MI2_OBJ3_Values
	public static string[]G1_MI2_OBJ3_START								= new string[]{
		"We have discovered the safest path for you to escape from this station Commander! Follow the Rings and pass through each the Ring to get away safely. You will be invisible for the tribes unless you move out of the Rings.",
		"Spread everywhere and if you find this infiltrator anywhere, destroy him! We won’t let him run easily. No mercy!"
	};
	
	//GALAXY1_MISSION3_OBJECTIVE1_Values
	public static string[]G1_MI3_OBJ1_START								= new string[]{ 
		"Another One for you Commander! Are you ready to burn these 10 Steel bodies to trash? Go Ahead!"
	};
	
	/// <summary>
	/// The text uses typographic apostrophes and a single ellipsis character rather than ASCII, so
	/// a search or comparison typed with plain apostrophes will not match, and any font rendering
	/// these lines needs those glyphs.
	/// </summary>
	public static string[]G1_MI3_OBJ1_FINISH								= new string[]{ 
		"Wow! You are a real Fighter Commander!"
	};
	
	//G1_MI3_OBJ2_Values
	public static string[]G1_MI3_OBJ2_START								= new string[]{ 
		"Some more battles will help us conquer this station as well. These 8 spacecrafts would not be a hassle for you to knockout… Step Ahead Commander!",
		"What do you think you are? You don’t even have a friend to help you here!"
	};
	
	/// <summary>
	/// Lengths range from a few words to several sentences; the shared first OBJ3_START line is
	/// among the longest, so any text box showing these must fit it.
	/// </summary>
	public static string[]G1_MI3_OBJ2_FINISH							= new string[]{ 
		"Thumbs up Commander! It is indeed getting tough for our team now as we are progressing into the Universe to conquer galaxies. Major credit goes to you for such brilliance!"
	};
	//G1_MI3_OBJ3_Values
	public static string[]G1_MI3_OBJ3_START								= new string[]{
		"We have discovered the safest path for you to escape from this station Commander! Follow the Rings and pass through each the Ring to get away safely. You will be invisible for the tribes unless you move out of the Rings.",
		"He has destroyed our most valuable spacecraft soldiers! I want to see him become a part of this vacuum around us! Kill him! "
	};
	
	
	//GALAXY1_MISSION4_OBJECTIVE1_Values
	public static string[]G1_MI4_OBJ1_START								= new string[]{ 
		"Here we are again with 3 enemies! Ready for more thrill? No one can stop you Commander!"
	};
	
	/// <summary>
	/// G1_MI4_OBJ1 text reappears unchanged in G1_MI5_OBJ1 and G2_MI5_OBJ1, in both the START and
	/// FINISH arrays.
	/// </summary>
	public static string[]G1_MI4_OBJ1_FINISH								= new string[]{ 
		"Keep it up Boy! We are getting famous!"
	};
	
	//G1_MI4_OBJ2_Values
	public static string[]G1_MI4_OBJ2_START								= new string[]{ 
		"Commander! These 5 ships seem pretty challenging! We believe in you Commander!",
		"You’ll face the Music now Amateur! Show us what you’ve got!"
	};
	
	public static string[]G1_MI4_OBJ2_FINISH							= new string[]{ 
		"Destruction is your hobby or what? Good Job! We are sending the forces to take care of the rest! "
	};
	//G1_MI4_OBJ3_Values
	public static string[]G1_MI4_OBJ3_START								= new string[]{
		"We have discovered the safest path for you to escape from this station Commander! Follow the Rings and pass through each the Ring to get away safely. You will be invisible for the tribes unless you move out of the Rings.",
		"It won’t be easy for you this time as you have been doing before! Mercy is no word we know!"
	};
	
	
	//GALAXY1_MISSION5_OBJECTIVE1_Values
	public static string[]G1_MI5_OBJ1_START								= new string[]{ 
		"Here we are again with 3 enemies! Ready for more thrill? No one can stop you Commander!"
	};
	
	/// <summary>
	/// G1_MI5's OBJ2_START differs from G1_MI4's only in its second line.
	/// </summary>
	public static string[]G1_MI5_OBJ1_FINISH								= new string[]{ 
		"Keep it up Boy! We are getting famous!"
	};
	
	//G1_MI5_OBJ2_Values
	public static string[]G1_MI5_OBJ2_START								= new string[]{ 
		"Commander! These 5 ships seem pretty challenging! We believe in you Commander!",
		"How dare you! This is the Death’s Horizon for you where we’ll make sure that you get destined to Death!"
	};
	
	/// <summary>
	/// All five G1_MI5 arrays are repeated word for word as the G2_MI5 arrays below. They are
	/// separate array objects, so editing one set leaves the other unchanged.
	/// </summary>
	public static string[]G1_MI5_OBJ2_FINISH							= new string[]{ 
		"That was a real close call Commander! We will be reaching shortly. All you need to do now is escape so that we acquire this station safely. Run Commander!"
	};
	//G1_MI5_OBJ3_Values
	public static string[]G1_MI5_OBJ3_START								= new string[]{
		"We have discovered the safest path for you to escape from this station Commander! Follow the Rings and pass through each the Ring to get away safely. You will be invisible for the tribes unless you move out of the Rings.",
		"I mean it still what I said… Death will be your destiny here! Try escaping if you want to!"
	};

	//GALAXY2_MISSION1_OBJECTIVE1_Values
	public static string[]G2_MI1_OBJ1_START								= new string[]{ 
		"Commander! Here we go again! Get ready! 5 ships will be appearing shortly to defend their tribe!"
	};
	
	/// <summary>
	/// These field names count galaxies, missions and objectives from 1, while the objective key
	/// written at first launch counts from 0 (galaxy0Mission0Objective0). Any mapping between the
	/// two must shift by one.
	/// </summary>
	public static string[]G2_MI1_OBJ1_FINISH							= new string[]{ 
		"Excellent Work! Good going Captain… Keep up the Spirit!"
	};
	
	//G2_MI1_OBJ2_Values
	public static string[]G2_MI1_OBJ2_START								= new string[]{ 
		"They are coming in numbers now Commander!!! Stay Alert, they are eight and you are still alone to fight!",
		"So this is the new Kid who tried to infiltrate! We’ll take care now that he stays here for the rest of his life!"
	};
	
	/// <summary>
	/// The second line of the START array above repeats the second line of G1_MI1_OBJ2_START.
	/// </summary>
	public static string[]G2_MI1_OBJ2_FINISH							= new string[]{ 
		"They are Angry as anything! Back up force will occupy this territory shortly… "
	};
	//G2_MI1_OBJ3_Values
	public static string[]G2_MI1_OBJ3_START								= new string[]{
		"We have discovered the safest path for you to escape from this station Commander! Follow the Rings and pass through each the Ring to get away safely. You will be invisible for the tribes unless you move out of the Rings.",
		"My soldiers will kill you this time… Enough of mercy!"
	};
	
	
	//GALAXY2_MISSION2_OBJECTIVE1_Values
	public static string[]G2_MI2_OBJ1_START								= new string[]{ 
		"This is a new territory… 4 ships are roaming in this field. Make them a history commander!"
	};
	
	/// <summary>
	/// This is equal to G1_MI2_OBJ1_FINISH, trailing space included.
	/// </summary>
	public static string[]G2_MI2_OBJ1_FINISH								= new string[]{ 
		"Wasn’t that easy! Excellent job Commander! "
	};
	
	//G2_MI2_OBJ2_Values
	public static string[]G2_MI2_OBJ2_START								= new string[]{ 
		"What do we have now? 5 More fighters? They claim to be tougher than the previous ones… Good Luck Commander!",
		"You’ll face the music now!!!"
	};
	
	/// <summary>
	/// Field names follow the pattern G&lt;galaxy&gt;_MI&lt;mission&gt;_OBJ&lt;objective&gt;_START
	/// or _FINISH, and nothing here groups them into a collection. Adding a mission means adding
	/// five fields that follow the same pattern.
	/// </summary>
	public static string[]G2_MI2_OBJ2_FINISH							= new string[]{ 
		"You surely love cheese cakes… Don’t you?"
	};
	//G2_MI2_OBJ3_Values
	public static string[]G2_MI2_OBJ3_START								= new string[]{
		"We have discovered the safest path for you to escape from this station Commander! Follow the Rings and pass through each the Ring to get away safely. You will be invisible for the tribes unless you move out of the Rings.",
		"We’ll cover the galaxy boundaries now and you’ll become a part of this vacuum forever! "
	};

	//GALAXY2_MISSION3_OBJECTIVE1_Values
	public static string[]G2_MI3_OBJ1_START								= new string[]{ 
		"Are you ready for some action again? These 10 ships can’t do any harm to you we guess… Just stay focused!"
	};
	
	public static string[]G2_MI3_OBJ1_FINISH								= new string[]{ 
		"There is just one word for you… BRILLIANT!"
	};
	
	//G2_MI3_OBJ2_Values
	public static string[]G2_MI3_OBJ2_START								= new string[]{ 
		"The forces that we have to face now are known to be brutal… 8 ships will be attacking now… Take good care of yourself Commander!",
		"Actions speak louder than words… We agree!"
	};
	
	public static string[]G2_MI3_OBJ2_FINISH							= new string[]{ 
		"You’re the best! Keep up the spirit and we’ll rule Galaxy 2 pretty soon as well!"
	};
	//G2_MI3_OBJ3_Values
	public static string[]G2_MI3_OBJ3_START								= new string[]{
		"We have discovered the safest path for you to escape from this station Commander! Follow the Rings and pass through each the Ring to get away safely. You will be invisible for the tribes unless you move out of the Rings.",
		"Now we’ll show you what real destruction is!"
	};
	//GALAXY2_MISSION4_OBJECTIVE1_Values
	public static string[]G2_MI4_OBJ1_START								= new string[]{ 
		"Commander! This tribe has never been conquered ever by anyone…  Forget the past now and prove it to the universe again that you are the best!"
	};
	
	public static string[]G2_MI4_OBJ1_FINISH								= new string[]{ 
		"Bravo! We are getting more famous!"
	};
	
	//G2_MI4_OBJ2_Values
	public static string[]G2_MI4_OBJ2_START								= new string[]{ 
		"Commander… Just 8 more ships to destroy in this tribe and you’ll be sailing out of here!",
		"We’ll make you shiver, suffer and then suffocate!"
	};
	
	public static string[]G2_MI4_OBJ2_FINISH							= new string[]{ 
		"That’s it! Excellent… Our forces will be reaching in shortly! "
	};
	//G2_MI4_OBJ3_Values
	public static string[]G2_MI4_OBJ3_START								= new string[]{
		"We have discovered the safest path for you to escape from this station Commander! Follow the Rings and pass through each the Ring to get away safely. You will be invisible for the tribes unless you move out of the Rings.",
		"How can you survive when even angels deserve to die now?"
	};
	
	//GALAXY2_MISSION5_OBJECTIVE1_Values
	public static string[]G2_MI5_OBJ1_START								= new string[]{ 
		"Here we are again with 3 enemies! Ready for more thrill? No one can stop you Commander!"
	};
	
	public static string[]G2_MI5_OBJ1_FINISH								= new string[]{ 
		"Keep it up Boy! We are getting famous!"
	};
	
	//G2_MI5_OBJ2_Values
	public static string[]G2_MI5_OBJ2_START								= new string[]{ 
		"Commander! These 5 ships seem pretty challenging! We believe in you Commander!",
		"How dare you! This is the Death’s Horizon for you where we’ll make sure that you get destined to Death!"
	};
	
	public static string[]G2_MI5_OBJ2_FINISH							= new string[]{ 
		"That was a real close call Commander! We will be reaching shortly. All you need to do now is escape so that we acquire this station safely. Run Commander!"
	};
	//G2_MI5_OBJ3_Values
	public static string[]G2_MI5_OBJ3_START								= new string[]{
		"We have discovered the safest path for you to escape from this station Commander! Follow the Rings and pass through each the Ring to get away safely. You will be invisible for the tribes unless you move out of the Rings.",
		"I mean it still what I said… Death will be your destiny here! Try escaping if you want to!"
	};

	
	//GALAXY3_MISSION1_OBJECTIVE1_Values
	public static string[]G3_MI1_OBJ1_START								= new string[]{ 
		"Prepared again to crush the rivals? Stand strong soldier, 5 space ships are coming your way!"
	};
	
	public static string[]G3_MI1_OBJ1_FINISH								= new string[]{ 
		"Amazing! Keep crushing them!"
	};
	
	//G3_MI1_OBJ2_Values
	public static string[]G3_MI1_OBJ2_START								= new string[]{ 
		"Good job Commander! But don’t get complacent! More enemy ships are heading towards you, each tougher to fight than the next!",
		"You’re not going to get past us for sure! We’ll destroy you! "
	};
	
	public static string[]G3_MI1_OBJ2_FINISH							= new string[]{ 
		"That was a vicious fight but you did great Commander! Get ready to escape now! RUN!"
	};
	//G3_MI1_OBJ3_Values
	public static string[]G3_MI1_OBJ3_START								= new string[]{
		"We have discovered the safest path for you to escape from this station Commander! Follow the Rings and pass through each the Ring to get away safely. You will be invisible for the tribes unless you move out of the Rings.",
		"I mean it still what I said… Death will be your destiny here! Try escaping if you want to!"
	};

	
	//GALAXY3_MISSION2_OBJECTIVE1_Values
	public static string[]G3_MI2_OBJ1_START								= new string[]{ 
		"Commander! There are 3 space aircrafts approaching you rapidly! Get ready to enter this danger zone and beat them all!"
	};
	
	public static string[]G3_MI2_OBJ1_FINISH								= new string[]{ 
		"What a save! More danger to come, more forces to fight! Get ready to conquer ALL!"
	};
	
	//G3_MI2_OBJ2_Values
	public static string[]G3_MI2_OBJ2_START								= new string[]{ 
		"Be prepared! You’re in dangerous territory again, 5 battleships seconds away from you! Go get them Commander!",
		"What an amateur soldier trying to fight with us! We’ll make sure he gets destroyed NOW!"
	};
	
	public static string[]G3_MI2_OBJ2_FINISH							= new string[]{ 
		"Commander! More enemy battleships on the way! You need to save yourself and RUN! "
	};
	//G3_MI2_OBJ3_Values
	public static string[]G3_MI2_OBJ3_START								= new string[]{
		"We have discovered the safest path for you to escape from this station Commander! Follow the Rings and pass through each the Ring to get away safely. You will be invisible for the tribes unless you move out of the Rings.",
		"I mean it still what I said… Death will be your destiny here! Try escaping if you want to!"
	};

	//GALAXY3_MISSION3_OBJECTIVE1_Values
	public static string[]G3_MI3_OBJ1_START								= new string[]{ 
		"Time to clash with the enemy forces! 4 battleships on the way, take charge Commander!  "
	};
	
	public static string[]G3_MI3_OBJ1_FINISH								= new string[]{ 
		"Commander you handled that like a PRO! Great spirit! "
	};
	
	//G3_MI3_OBJ2_Values
	public static string[]G3_MI3_OBJ2_START								= new string[]{ 
		"These 5 new fighters seem TOUGH! Crush their spirit and fight them till the end Commander! ",
		"Our fighting spirit is stronger than you think; we’re the ones crushing YOU!!!"
	};
	
	public static string[]G3_MI3_OBJ2_FINISH							= new string[]{ 
		"Keep dreaming! Your heroics won you the day Commander! "
	};
	//G3_MI3_OBJ3_Values
	public static string[]G3_MI3_OBJ3_START								= new string[]{
		"We have discovered the safest path for you to escape from this station Commander! Follow the Rings and pass through each the Ring to get away safely. You will be invisible for the tribes unless you move out of the Rings.",
		"I mean it still what I said… Death will be your destiny here! Try escaping if you want to!"
	};

	//GALAXY3_MISSION4_OBJECTIVE1_Values
	public static string[]G3_MI4_OBJ1_START								= new string[]{ 
		"Show VIGILENCE Commander!! More spacecrafts are approaching swiftly towards your side!! Get ready to wipe them out! "
	};
	
	public static string[]G3_MI4_OBJ1_FINISH								= new string[]{ 
		"That was a piece of cake! Stay strong Soldier!"
	};
	
	//G3_MI4_OBJ2_Values
	public static string[]G3_MI4_OBJ2_START								= new string[]{ 
		"Hit the target Commander! 6 battleships are coming at you fast and strong!",
		"No way to escape us now you little kid! FIRE! "
	};
	
	public static string[]G3_MI4_OBJ2_FINISH							= new string[]{ 
		"Phew that was close Commander!! But now you need a plan for escape as the tribal enemy is sending more and more forces your way! RUN!"
	};
	//G3_MI4_OBJ3_Values
	public static string[]G3_MI4_OBJ3_START								= new string[]{
		"We have discovered the safest path for you to escape from this station Commander! Follow the Rings and pass through each the Ring to get away safely. You will be invisible for the tribes unless you move out of the Rings.",
		"I mean it still what I said… Death will be your destiny here! Try escaping if you want to!"
	};
	
	//GALAXY3_MISSION5_OBJECTIVE1_Values
	public static string[]G3_MI5_OBJ1_START								= new string[]{ 
		"Tough fight coming up for you Commander! Be prepared to demolish the 10 spacecrafts right ahead!"
	};
	
	/// <summary>
	/// The data stops at three galaxies of five missions each, fifteen missions in all.
	/// </summary>
	public static string[]G3_MI5_OBJ1_FINISH								= new string[]{ 
		"KUDOS! You’ve got some spirit Commander!"
	};
	
	//G3_MI5_OBJ2_Values
	public static string[]G3_MI5_OBJ2_START								= new string[]{ 
		"It’s time to conquer some more stations Commander! Knock them out, enemy tribes are coming your way!",
		"You think you can fight us?! Not possible!"
	};
	
	public static string[]G3_MI5_OBJ2_FINISH							= new string[]{ 
		"Great job Commander! That was close! Looks like moving ahead will be tougher than ever now. Fear not and get ready to conquer the galaxies!"
	};
	//G3_MI5_OBJ3_Values
	public static string[]G3_MI5_OBJ3_START								= new string[]{
		"We have discovered the safest path for you to escape from this station Commander! Follow the Rings and pass through each the Ring to get away safely. You will be invisible for the tribes unless you move out of the Rings.",
		"I mean it still what I said… Death will be your destiny here! Try escaping if you want to!"
	};
    #endregion
	
	/// <summary>
	/// Holds seven store product identifiers. If code refers to a product by index, inserting or
	/// reordering entries changes which product each index means. Each string must match the
	/// identifier registered for the app in the store.
	/// </summary>
	public static readonly string[] INAPP_STORE_KIT_IDS_FOR_IOS										= {"com.elrotra.bog.cep","com.elrotra.bog.eup","com.elrotra.bog.csp","com.elrotra.bog.cgp","com.elrotra.bog.esp","com.elrotra.bog.cpp","com.elrotra.bog.ra"};
	/// <summary>
	/// The default Dictionary comparer is case-sensitive, so only Android and IOS, spelled exactly
	/// as here, find a value. Any other key makes the indexer throw KeyNotFoundException and
	/// TryGetValue return false.
	/// </summary>
	public static readonly Dictionary<string, string> ADS_ID_REVMOB									= new Dictionary<string, string>() {{ "Android", "YOUR_REVMOB_ANDROID_APP_ID" }, { "IOS", "YOUR_REVMOB_IOS_APP_ID" }};
	/// <summary>
	/// Holds three leaderboard identifiers; if they are read by index, their order matters in the
	/// same way as the store list above.
	/// </summary>
	public static readonly string[] GAME_CENTER_IDS														= {"YOUR_LEADERBOARD_ID_1","YOUR_LEADERBOARD_ID_2","YOUR_LEADERBOARD_ID_3"};

    /// <summary>
    /// Scene states are kept as plain strings, not GameStates values, and are null until assigned.
    /// To compare against an enum member, call ToString on it, which gives the member name, e.g.
    /// MainMenu.
    /// </summary>
    public static string CurrentState;
    /// <summary>
    /// Nothing here ties this to CurrentState; a caller changing the state must copy the old value
    /// in itself to keep the pair consistent.
    /// </summary>
    public static string PrevState;
}
