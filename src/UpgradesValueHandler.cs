using UnityEngine;

public class UpgradesValueHandler : MonoBehaviour {

	public int[] AmmoUpgradesValue;
	public int[] ThrusterUpgradesValue;
	public int[] ShieldUpgradesValue;
	
	int AmmoLevel;
	int ThrusterLevel;
	int ShieldLevel;
	
	public static int AmmoValue;
	public static int ShieldValue;
	public static int ThrusterValue;

	int ShipNo;
	
	void Awake () {
		
		
		ShipNo = PlayerPrefs.GetInt (GP8Strings.PREF_CURRENT_SHIP_NUMBER);

		if(ShipNo == 0)
		{
			AmmoLevel 	= PlayerPrefs.GetInt("Ship0Thruster");
			ThrusterLevel = PlayerPrefs.GetInt("Ship0Shield");
			ShieldLevel	= PlayerPrefs.GetInt("Ship0Ammo");
		}
		if(ShipNo == 1)
		{
			AmmoLevel 	= PlayerPrefs.GetInt("Ship1Thruster");
			ThrusterLevel = PlayerPrefs.GetInt("Ship1Shield");
			ShieldLevel	= PlayerPrefs.GetInt("Ship1Ammo");
		}
		if(ShipNo == 2)
		{
			AmmoLevel 	= PlayerPrefs.GetInt("Ship2Thruster");
			ThrusterLevel = PlayerPrefs.GetInt("Ship2Shield");
			ShieldLevel	= PlayerPrefs.GetInt("Ship2Ammo");
		}
		if(ShipNo == 3)
		{
			AmmoLevel 	= PlayerPrefs.GetInt("Ship3Thruster");
			ThrusterLevel = PlayerPrefs.GetInt("Ship3Shield");
			ShieldLevel	= PlayerPrefs.GetInt("Ship3Ammo");
		}
		
		AmmoValue = AmmoUpgradesValue[AmmoLevel];
		ShieldValue = ShieldUpgradesValue[ShieldLevel];
		ThrusterValue = ThrusterUpgradesValue[ThrusterLevel];
	}
	void Update()
	{	
	}
}
