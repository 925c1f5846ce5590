/*
 * Publishes the current ship's upgrade values as static fields. Awake reads the ship number from
 * the PREF_CURRENT_SHIP_NUMBER preference, loads that ship's Ammo, Thruster and Shield levels from
 * PlayerPrefs, and looks each level up in its inspector array.
 */
using UnityEngine;

public class UpgradesValueHandler : MonoBehaviour {

	public int[] AmmoUpgradesValue;
	public int[] ThrusterUpgradesValue;
	public int[] ShieldUpgradesValue;
	
	int AmmoLevel;
	int ThrusterLevel;
	int ShieldLevel;
	
	/// <summary>
	/// Static, so other scripts can read them without a reference; each instance's Awake overwrites
	/// them.
	/// </summary>
	public static int AmmoValue;
	public static int ShieldValue;
	public static int ThrusterValue;

	int ShipNo;
	
	void Awake () {
		
		
		ShipNo = PlayerPrefs.GetInt (GP8Strings.PREF_CURRENT_SHIP_NUMBER);

		if(ShipNo == 0)
		{
			AmmoLevel 	= PlayerPrefs.GetInt("Ship0Ammo");
			ThrusterLevel = PlayerPrefs.GetInt("Ship0Thruster");
			ShieldLevel	= PlayerPrefs.GetInt("Ship0Shield");
		}
		if(ShipNo == 1)
		{
			AmmoLevel 	= PlayerPrefs.GetInt("Ship1Ammo");
			ThrusterLevel = PlayerPrefs.GetInt("Ship1Thruster");
			ShieldLevel	= PlayerPrefs.GetInt("Ship1Shield");
		}
		if(ShipNo == 2)
		{
			AmmoLevel 	= PlayerPrefs.GetInt("Ship2Ammo");
			ThrusterLevel = PlayerPrefs.GetInt("Ship2Thruster");
			ShieldLevel	= PlayerPrefs.GetInt("Ship2Shield");
		}
		if(ShipNo == 3)
		{
			AmmoLevel 	= PlayerPrefs.GetInt("Ship3Ammo");
			ThrusterLevel = PlayerPrefs.GetInt("Ship3Thruster");
			ShieldLevel	= PlayerPrefs.GetInt("Ship3Shield");
		}
		
		// Each array needs an entry for every stored level, up to index 3 when a category is fully
		// upgraded.
		AmmoValue = AmmoUpgradesValue[AmmoLevel];
		ShieldValue = ShieldUpgradesValue[ShieldLevel];
		ThrusterValue = ThrusterUpgradesValue[ThrusterLevel];
	}
	void Update()
	{	
	}
}
