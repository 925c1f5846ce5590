/*
 * Runs the upgrade screen for one ship, where thruster, shield and ammo each have a level from 0
 * to 3. Start chooses among the PlayerPrefs keys Ship0 to Ship3 by
 * HangerButtonHandler.CurrentShipNumber and loads the three levels, and the three Active methods
 * draw each level's label, next cost and indicators. Each upgrade button deducts coins and raises
 * its level in memory only. The levels reach PlayerPrefs only in onBack, reached by the back
 * button or Escape, which writes them to the same keys and loads the hangar scene.
 */
using UnityEngine;

public class UpgradesUIHandler : MonoBehaviour {

	/// <summary>
	/// Four level indicators per category, indexed 0 to 3 by the Active loops.
	/// </summary>
	public GameObject[] AmmoLevel;
	public GameObject[] ShieldLevel;
	public GameObject[] ThrustersLevel;
	
	/// <summary>
	/// Upgrade costs indexed by current level. Only indices 0 to 2 are read, since level 3 shows
	/// Upgraded instead of a price.
	/// </summary>
	public int[] ThrusterValue;
	public int[] ShieldValue;
	public int[] AmmoValue;
	
	public int[] ThrusterLevelLabelNumber;
	public int[] ShieldLevelLabelNumber;
	public int[] AmmoLevelLabelNumber;

	int ThursterUpgradeLevel;
	int ShieldUpgradeLevel;
	int AmmoUpgradeLevel;
	
	public UILabel ThrusterLabel;
	public UILabel ShieldLabel;
	public UILabel AmmoLabel;
	
	public UILabel ThrusterLevelLabel;
	public UILabel ShieldLevelLabel;
	public UILabel AmmoLevelLabel;
	
	public UILabel TotalCoins;
	public UILabel TotalEmarlds;

	public PopupScript PopupCenter;
	
	int ShipNo;

	void Start () {
		ShipNo = HangerButtonHandler.CurrentShipNumber;
		
		// A missing key reads as 0, and a ship number outside 0 to 3 leaves all three levels at 0.
		if(ShipNo == 0)
		{
			ThursterUpgradeLevel = PlayerPrefs.GetInt("Ship0Thruster");
			ShieldUpgradeLevel	= PlayerPrefs.GetInt("Ship0Shield");
			AmmoUpgradeLevel 	= PlayerPrefs.GetInt("Ship0Ammo");
		}
		if(ShipNo == 1)
		{
			ThursterUpgradeLevel = PlayerPrefs.GetInt("Ship1Thruster");
			ShieldUpgradeLevel	= PlayerPrefs.GetInt("Ship1Shield");
			AmmoUpgradeLevel 	= PlayerPrefs.GetInt("Ship1Ammo");
		}
		if(ShipNo == 2)
		{
			ThursterUpgradeLevel = PlayerPrefs.GetInt("Ship2Thruster");
			ShieldUpgradeLevel	= PlayerPrefs.GetInt("Ship2Shield");
			AmmoUpgradeLevel 	= PlayerPrefs.GetInt("Ship2Ammo");
		}
		if(ShipNo == 3)
		{
			ThursterUpgradeLevel = PlayerPrefs.GetInt("Ship3Thruster");
			ShieldUpgradeLevel	= PlayerPrefs.GetInt("Ship3Shield");
			AmmoUpgradeLevel 	= PlayerPrefs.GetInt("Ship3Ammo");
		}
		
		ThrusterActive();
		ShieldActive();
		AmmoActive();
	}
	
	void ThrusterActive()
	{
		ThrusterLevelLabel.text = "LEVEL " + ThursterUpgradeLevel.ToString();
		// Level 3 is the cap and has no next cost; below it, the label shows the price of the next
		// upgrade.
		if(ThursterUpgradeLevel == 3)
		{
			ThrusterLabel.text = "Upgraded";
		}
		else
		{
			ThrusterLabel.text = ThrusterValue[ThursterUpgradeLevel].ToString();
		}
		
		// Turns on indicators 0 through the current level, so level 2 lights three of the four. It
		// never turns any off.
		for(int i =0;i < 4;i++)
		{
			if(i < ThursterUpgradeLevel + 1) 
			ThrustersLevel[i].SetActive(true);
		}
	}
	void ShieldActive()
	{
		ShieldLevelLabel.text = "LEVEL " + ShieldUpgradeLevel.ToString();
		if(ShieldUpgradeLevel == 3)
		{
			ShieldLabel.text = "Upgraded";
		}
		else
		{
			ShieldLabel.text = ShieldValue[ShieldUpgradeLevel].ToString();
		}
		
		for(int i =0;i < 4;i++)
		{
			if(i < ShieldUpgradeLevel + 1) 
			ShieldLevel[i].SetActive(true);
		}
	}
	void AmmoActive()
	{
		AmmoLevelLabel.text = "LEVEL " + AmmoUpgradeLevel.ToString();
		if(AmmoUpgradeLevel == 3)
		{
			AmmoLabel.text = "Upgraded";
		}
		else
		{
			AmmoLabel.text = AmmoValue[AmmoUpgradeLevel].ToString();
		}
		
		for(int i =0;i < 4;i++)
		{
			if(i < AmmoUpgradeLevel + 1) 
			AmmoLevel[i].SetActive(true);
		}
	}
	
	
	void onThrusterButton()
	{
		if(ThursterUpgradeLevel == 3)
			return;
		// The upgrade is affordable when its cost is at most the coin total, so a cost of 500 with
		// exactly 500 coins passes the check.
		if(ThrusterValue[ThursterUpgradeLevel] <= PlayerPrefsUtility.GetTotalCoins())
		{
			CashUtitlity.DeductCoinsAfterBuying(ThrusterValue[ThursterUpgradeLevel]);
			// The level is raised after the coins are deducted and before ThrusterActive redraws,
			// so the label then shows the next level's cost.
			if(ThursterUpgradeLevel < 3) ThursterUpgradeLevel = ThursterUpgradeLevel + 1;
			ThrusterActive();
		}
		else
		{
			PopupCenter.ShowPopupWithYesNoButton (Constants.MessageForNotEnoughCoins);
            print("In thrusters");
		}
	}
	void onShieldButton()
	{
		if(ShieldUpgradeLevel == 3)
			return;
		if(ShieldValue[ShieldUpgradeLevel] <= PlayerPrefsUtility.GetTotalCoins())
		{
			CashUtitlity.DeductCoinsAfterBuying(ShieldValue[ShieldUpgradeLevel]);
			if(ShieldUpgradeLevel < 3) ShieldUpgradeLevel = ShieldUpgradeLevel + 1;
			ShieldActive();
		}
		else
		{
			PopupCenter.ShowPopupWithYesNoButton (Constants.MessageForNotEnoughCoins);
		}
	}
	void onAmmoButton()
	{
		if(AmmoUpgradeLevel == 3)
			return;
		if(AmmoValue[AmmoUpgradeLevel] <= PlayerPrefsUtility.GetTotalCoins())
		{
			CashUtitlity.DeductCoinsAfterBuying(AmmoValue[AmmoUpgradeLevel]);
			if(AmmoUpgradeLevel < 3) AmmoUpgradeLevel	= AmmoUpgradeLevel + 1;
			AmmoActive();
		}
		else
		{
			PopupCenter.ShowPopupWithYesNoButton (Constants.MessageForNotEnoughCoins);
		}
	}
	
	void onBack()
	{
		// Writes to the same keys Start read, so the next visit and UpgradesValueHandler see the
		// new levels.
		if(ShipNo == 0)
		{
			PlayerPrefs.SetInt("Ship0Thruster",ThursterUpgradeLevel);
			PlayerPrefs.SetInt("Ship0Shield",ShieldUpgradeLevel);
			PlayerPrefs.SetInt("Ship0Ammo",AmmoUpgradeLevel);
		}
		if(ShipNo == 1)
		{
			PlayerPrefs.SetInt("Ship1Thruster",ThursterUpgradeLevel);
			PlayerPrefs.SetInt("Ship1Shield",ShieldUpgradeLevel);
			PlayerPrefs.SetInt("Ship1Ammo",AmmoUpgradeLevel);
		}
		if(ShipNo == 2)
		{
			PlayerPrefs.SetInt("Ship2Thruster",ThursterUpgradeLevel);
			PlayerPrefs.SetInt("Ship2Shield",ShieldUpgradeLevel);
			PlayerPrefs.SetInt("Ship2Ammo",AmmoUpgradeLevel);
		}
		if(ShipNo == 3)
		{
			PlayerPrefs.SetInt("Ship3Thruster",ThursterUpgradeLevel);
			PlayerPrefs.SetInt("Ship3Shield",ShieldUpgradeLevel);
			PlayerPrefs.SetInt("Ship3Ammo",AmmoUpgradeLevel);
		}
		
		Application.LoadLevel(GP8Strings.RESOURCE_LEVEL_NAME_FOR_HANGER);
	}
	
	void Update()
	{
		TotalCoins.text = PlayerPrefsUtility.GetTotalCoins().ToString();
		
		TotalEmarlds.text = PlayerPrefsUtility.GetTotalEmeralds().ToString();
		// Escape goes through onBack, so it saves the levels the same way the back button does.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			onBack();	
		}
	}
}
