/*
 * Stores game settings and progress in Unity PlayerPrefs through static get/set pairs, most keyed
 * by constants from GP8Strings or Constants. Each getter first writes a default when its key is
 * absent and then reads it back, so even a read can write to PlayerPrefs. Objective lock and
 * played flags use keys built from galaxy, mission and objective numbers. The two music-number
 * getters advance a stored counter on every call. No method here calls PlayerPrefs.Save.
 */
using UnityEngine;
using GameEnums;

public class PlayerPrefsUtility{//used for stroring data permenantly on device

	/// <summary>
	/// Writes the key in the same call that finds it missing, so only the first call ever returns
	/// true. Only the key's presence is checked, never its stored value.
	/// </summary>
	public static bool IsAppLoadingForTheFirstTime()
	{
		if(!PlayerPrefs.HasKey(GP8Strings.PREF_KEY_FIRST_TIME_LOAD))
		{
			PlayerPrefs.SetInt(GP8Strings.PREF_KEY_FIRST_TIME_LOAD, 1);
			return true;
		}
		return false;
	}
	
	public static void SetMusicOptionOnOff(int MusicToggle)
	{
		PlayerPrefs.SetInt(GP8Strings.PREF_KEY_MUSIC_SWITCH, MusicToggle); // 1 for True 0 for false
	}

	/// <summary>
	/// A missing key is stored as 1 before reading, so music starts on.
	/// </summary>
	public static int GetMusicOptionOnOff()
	{
		if(!PlayerPrefs.HasKey(GP8Strings.PREF_KEY_MUSIC_SWITCH))
		{
			PlayerPrefs.SetInt(GP8Strings.PREF_KEY_MUSIC_SWITCH,1);
		}
		return (PlayerPrefs.GetInt(GP8Strings.PREF_KEY_MUSIC_SWITCH));
	}

	public static void SetSFXOptionOnOff(int SFXToggle)
	{
		PlayerPrefs.SetInt(GP8Strings.PREF_KEY_SFX_SWITCH, SFXToggle);
	}
	
	/// <summary>
	/// As with music, a missing SFX key defaults to 1.
	/// </summary>
	public static int GetSFXOptionOnOff()
	{
		if(!PlayerPrefs.HasKey(GP8Strings.PREF_KEY_SFX_SWITCH))
		{
			PlayerPrefs.SetInt(GP8Strings.PREF_KEY_SFX_SWITCH,1);
		}
		return(PlayerPrefs.GetInt(GP8Strings.PREF_KEY_SFX_SWITCH));
	}
		
	public static void SetAutoTargetOptionOnOff(int AutoTargetToggle)
	{
		PlayerPrefs.SetInt(GP8Strings.PREF_KEY_AUTO_TARGET_SWITCH, AutoTargetToggle); // 1 for True 0 for false
	}

	/// <summary>
	/// A missing auto-target key also defaults to 1.
	/// </summary>
	public static int GetAutoTargetOptionOnOff()
	{
		if(!PlayerPrefs.HasKey(GP8Strings.PREF_KEY_AUTO_TARGET_SWITCH))
		{
			PlayerPrefs.SetInt(GP8Strings.PREF_KEY_AUTO_TARGET_SWITCH,1);
		}
		return (PlayerPrefs.GetInt(GP8Strings.PREF_KEY_AUTO_TARGET_SWITCH));
	}
	
	public static void SetJoystickSensitivity(float value)
	{
		PlayerPrefs.SetFloat(GP8Strings.PREF_KEY_JOYSTICK_SENSITIVITY, value);
	}
	
	/// <summary>
	/// A missing key is stored as 1.5 before reading, so the first read returns 1.5.
	/// </summary>
	public static float GetJoystickSensitivity()
	{
		if(!PlayerPrefs.HasKey(GP8Strings.PREF_KEY_JOYSTICK_SENSITIVITY))
		{
			PlayerPrefs.SetFloat(GP8Strings.PREF_KEY_JOYSTICK_SENSITIVITY,1.5f);
		}
		return (PlayerPrefs.GetFloat(GP8Strings.PREF_KEY_JOYSTICK_SENSITIVITY));
	}

	public static void SetLastSelectedGalaxy(int _galaxy)
	{
		PlayerPrefs.SetInt(GP8Strings.PREF_KEY_LAST_SELECTED_GALAXY, _galaxy);
	}

	public static int GetLastSelectedGalaxy()
	{
		if(!PlayerPrefs.HasKey(GP8Strings.PREF_KEY_LAST_SELECTED_GALAXY))
		{
			PlayerPrefs.SetInt(GP8Strings.PREF_KEY_LAST_SELECTED_GALAXY, 0);
		}
		return (PlayerPrefs.GetInt(GP8Strings.PREF_KEY_LAST_SELECTED_GALAXY));
	}

	/// <summary>
	/// Overwrites the stored total rather than adding, so callers must pass the full new amount.
	/// </summary>
	public static void SetTotalCoins(int amount)
	{
		PlayerPrefs.SetInt(GP8Strings.PREF_KEY_TOTAL_COINS, amount);
	}
	
	public static int GetTotalCoins()
	{
		if(!PlayerPrefs.HasKey(GP8Strings.PREF_KEY_TOTAL_COINS))
		{
			PlayerPrefs.SetInt(GP8Strings.PREF_KEY_TOTAL_COINS, 0);
		}
		return (PlayerPrefs.GetInt(GP8Strings.PREF_KEY_TOTAL_COINS));
	}
	
	public static void SetTotalEmeralds(int emeralds)
	{
		PlayerPrefs.SetInt(GP8Strings.PREF_KEY_TOTAL_EMERALDS, emeralds);
	}
	
	public static int GetTotalEmeralds()
	{
		if(!PlayerPrefs.HasKey(GP8Strings.PREF_KEY_TOTAL_EMERALDS))
		{
			PlayerPrefs.SetInt(GP8Strings.PREF_KEY_TOTAL_EMERALDS, 0);
		}
		return (PlayerPrefs.GetInt(GP8Strings.PREF_KEY_TOTAL_EMERALDS));
	}
	
	public static void SetMissionNumber(int _missionNum)
	{
		PlayerPrefs.SetInt(GP8Strings.PREF_KEY_MISSION_NUMBER, _missionNum);
	}
	
	public static int GetMissionNumber()
	{
		if(!PlayerPrefs.HasKey(GP8Strings.PREF_KEY_MISSION_NUMBER))
		{
			PlayerPrefs.SetInt(GP8Strings.PREF_KEY_MISSION_NUMBER, 0);
		}
		return (PlayerPrefs.GetInt(GP8Strings.PREF_KEY_MISSION_NUMBER));
	}

	public static void SetObjectiveNumber(int _objectiveNum)
	{
		PlayerPrefs.SetInt(GP8Strings.PREF_KEY_OBJECTIVE_NUMBER, _objectiveNum);
	}

	public static int GetObjectiveNumber()
	{
		if(!PlayerPrefs.HasKey(GP8Strings.PREF_KEY_OBJECTIVE_NUMBER))
		{
			PlayerPrefs.SetInt(GP8Strings.PREF_KEY_OBJECTIVE_NUMBER, 0);
		}
		return (PlayerPrefs.GetInt(GP8Strings.PREF_KEY_OBJECTIVE_NUMBER));
	}
	
	public static void SetXPLevel(int _xp)
	{
		PlayerPrefs.SetInt(GP8Strings.PREF_KEY_XP_LEVEL, _xp);
	}
	
	/// <summary>
	/// ExperienceXP.ChangeLevelAccordingXP compares this total against its level table, and a
	/// missing key reads as 0.
	/// </summary>
	public static int GetXPLevel()
	{
		if(!PlayerPrefs.HasKey(GP8Strings.PREF_KEY_XP_LEVEL))
		{
			PlayerPrefs.SetInt(GP8Strings.PREF_KEY_XP_LEVEL, 0);
		}
		return (PlayerPrefs.GetInt(GP8Strings.PREF_KEY_XP_LEVEL));
	}
	
	public static void SetUserLevel(int _level)
	{
		PlayerPrefs.SetInt(GP8Strings.PREF_KEY_USER_LEVEL, _level);
	}



	/// <summary>
	/// A missing level reads as 0. ExperienceXP uses it directly as an index into its XP table.
	/// </summary>
	public static int GetUserLevel()
	{
		if(!PlayerPrefs.HasKey(GP8Strings.PREF_KEY_USER_LEVEL))
		{
			PlayerPrefs.SetInt(GP8Strings.PREF_KEY_USER_LEVEL, 0);
		}
		return (PlayerPrefs.GetInt(GP8Strings.PREF_KEY_USER_LEVEL));
	}
	
	/// <summary>
	/// Key example: galaxy 2, mission 3, objective 1 gives "galaxy2Mission3Objective1is locked".
	/// The setter and getter must build the identical string or they address different entries.
	/// </summary>
	public static void SetIsObjectiveLocked(int GalaxyNum,int MissionNum, int ObjectiveNum, int _value)
	{
		PlayerPrefs.SetInt("galaxy"+GalaxyNum.ToString()+"Mission"+MissionNum.ToString()+"Objective"+ObjectiveNum.ToString()+"is locked", _value);
	}
	
	/// <summary>
	/// An objective never written is stored and read as 1, whereas the played flag below defaults
	/// to 0.
	/// </summary>
	public static int GetIsObjectiveLocked(int GalaxyNum,int MissionNum, int ObjectiveNum)
	{
		if(!PlayerPrefs.HasKey("galaxy"+GalaxyNum.ToString()+"Mission"+MissionNum.ToString()+"Objective"+ObjectiveNum.ToString()+"is locked"))
		{
			PlayerPrefs.SetInt("galaxy"+GalaxyNum.ToString()+"Mission"+MissionNum.ToString()+"Objective"+ObjectiveNum.ToString()+"is locked", 1);
		}
		return ( PlayerPrefs.GetInt("galaxy"+GalaxyNum.ToString()+"Mission"+MissionNum.ToString()+"Objective"+ObjectiveNum.ToString()+"is locked" ) );
	}
	
	public static void SetIsObjectivePlayed(int GalaxyNum,int MissionNum, int ObjectiveNum, int _value)
	{
		PlayerPrefs.SetInt("galaxy"+GalaxyNum.ToString()+"Mission"+MissionNum.ToString()+"Objective"+ObjectiveNum.ToString()+"is played", _value);
	}
	
	public static int GetIsObjectivePlayed(int GalaxyNum,int MissionNum, int ObjectiveNum)
	{
		if(!PlayerPrefs.HasKey("galaxy"+GalaxyNum.ToString()+"Mission"+MissionNum.ToString()+"Objective"+ObjectiveNum.ToString()+"is played"))
		{
			PlayerPrefs.SetInt("galaxy"+GalaxyNum.ToString()+"Mission"+MissionNum.ToString()+"Objective"+ObjectiveNum.ToString()+"is played", 0);
		}
		return ( PlayerPrefs.GetInt("galaxy"+GalaxyNum.ToString()+"Mission"+MissionNum.ToString()+"Objective"+ObjectiveNum.ToString()+"is played" ) );
	}

	/// <summary>
	/// Returns a number cycling through 1, 2, 3 while the stored value cycles through 0, 1, 2. For
	/// example, the first call stores 0 and returns 1, the next stores 1 and returns 2, and after 3
	/// it wraps back to 1.
	/// </summary>
	public static int GetMainMenuMusicNumber()
	{
		int n=0;
		if(PlayerPrefs.HasKey(Constants.KEY_MAIN_MENU_MUSIC_NUMBER))
		{
			n = PlayerPrefs.GetInt(Constants.KEY_MAIN_MENU_MUSIC_NUMBER);
			n++;
			// Wrapping is applied to the stored 0-based value, so the returned value never exceeds
			// 3.
			n%=3;
			PlayerPrefs.SetInt(Constants.KEY_MAIN_MENU_MUSIC_NUMBER,n);
		}
		else
		{
			PlayerPrefs.SetInt(Constants.KEY_MAIN_MENU_MUSIC_NUMBER,0);
			n = PlayerPrefs.GetInt(Constants.KEY_MAIN_MENU_MUSIC_NUMBER);
		}
		// Shifts the stored 0-based index to the 1-based number that is returned.
		n++;
		return (n);
	}

	/// <summary>
	/// Works like the main-menu counter but modulo 5, so it returns 1 to 5 in turn, advancing on
	/// each call.
	/// </summary>
	public static int GetGameplayMusicNumber()
	{
		int n=0;
		if(PlayerPrefs.HasKey(Constants.KEY_GAMEPLAY_MUSIC_NUMBER))
		{
			n = PlayerPrefs.GetInt(Constants.KEY_GAMEPLAY_MUSIC_NUMBER);
			n++;
			n%=5;
			PlayerPrefs.SetInt(Constants.KEY_GAMEPLAY_MUSIC_NUMBER,n);
		}
		else
		{
			PlayerPrefs.SetInt(Constants.KEY_GAMEPLAY_MUSIC_NUMBER,0);
			n = PlayerPrefs.GetInt(Constants.KEY_GAMEPLAY_MUSIC_NUMBER);
		}
		n++;
		return (n);
	}

}
