/*
 * Fills the top bar with coins, emeralds, user level and experience values read through
 * PlayerPrefsUtility, and sets the XP bar fill from ExperienceXP. Start gets ExperienceXP from
 * ExperienceObject before the first refresh, and UpdateTopBar can be called again after values
 * change.
 */
using UnityEngine;

public class TopBarDetailScript : MonoBehaviour
{
	public GameObject ExperienceObject;
	public ExperienceXP XPScript;
	
	public UILabel XPCurrentLabel;
	public UILabel XPRequiredLabel;
	public UILabel UserLevelLabel;
	
	public UILabel EmeraldLabel;
	public UILabel CoinsLabel;
	public UISprite XPlevel;
	
	int maxXpOnUserLevel;
	
	void Start ()
	{
		XPScript = ExperienceObject.GetComponent<ExperienceXP>();
		
		UpdateTopBar();
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public void UpdateTopBar()
	{
		
		CoinsLabel.text =PlayerPrefsUtility.GetTotalCoins().ToString();        
		EmeraldLabel.text =PlayerPrefsUtility.GetTotalEmeralds().ToString();
		// The stored level counts from zero, so stored 2 shows "LEVEL: 3".
		UserLevelLabel.text="LEVEL: "+ (PlayerPrefsUtility.GetUserLevel()+1).ToString();
		XPlevel.fillAmount=XPScript.ChangeXpAccordingWinning();
		
		 // The threshold comes from the next level's entry, so the required XP is next threshold
		 // minus current XP. For example, 500 − 320 gives "XP NEEDED: 180".
		 maxXpOnUserLevel =XPScript.LevelAccrodingXP[PlayerPrefsUtility.GetUserLevel()+1];
		XPRequiredLabel.text ="XP NEEDED: "+ (maxXpOnUserLevel- PlayerPrefsUtility.GetXPLevel());
		XPCurrentLabel.text="CURRENT XP: " + PlayerPrefsUtility.GetXPLevel().ToString();
		
	} 	
}
