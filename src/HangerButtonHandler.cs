/*
 * Runs a hangar screen where four ships can be browsed, bought and chosen. Browsing sets the
 * static CurrentShipNumber and calls HidingOtherShips to hide every other ship's objects. When
 * that ship's PlayerPrefs ownership flag is 0, the screen shows its price. Selecting stores
 * CurrentShipNumberOverall in PlayerPrefs. Buying compares the price with the player's coins, or
 * with emeralds for the fourth ship, then deducts the cost and sets the ownership flag. Update
 * redraws the totals each frame, and Escape leaves through the loading scene with the main scene
 * as target.
 */
using UnityEngine;

public class HangerButtonHandler : MonoBehaviour 
{

	/// <summary>
	/// Ships, Hover, ShipNames, Selected, Button_selected, Button_Buy, Price_Label and Ship_Price
	/// are parallel arrays indexed by ship number 0 to 3. HidingOtherShips loops over Ships.Length,
	/// so the other arrays need at least as many entries.
	/// </summary>
	public GameObject[] Ships;
	public GameObject[] Hover;
	public GameObject blackTinch;
	
	public GameObject[] ShipNames;
	
	public GameObject[] Selected;
	
	public GameObject[] Button_selected;
	
	public GameObject[] Button_Buy;
	
	public UILabel[] Price_Label;
	
	public int[] Ship_Price;
	
	/// <summary>
	/// This is the index of the ship on display. It changes while browsing, which makes it
	/// different from CurrentShipNumberOverall, the ship actually chosen.
	/// </summary>
	public static int  CurrentShipNumber;
	
	public GameObject CoinsContainer;
	
	public GameObject EmarldContainer;
	
	 /// <summary>
	 /// This is the chosen ship's index, read from PlayerPrefs and written back to it.
	 /// </summary>
	 int CurrentShipNumberOverall;

	public UILabel TotalCoins;
	public UILabel TotalEmarlds;
	
	public PopupScript _popupscript;
    
    void Start()
    {
		GP8UtilityAdvertisement.ShowBannerAdsOnBottom();
		// GetInt returns 0 when the key is missing, so a first run shows ship 0. A stored index
		// outside the arrays would throw on the next line.
		CurrentShipNumberOverall=PlayerPrefs.GetInt(GP8Strings.PREF_CURRENT_SHIP_NUMBER);
 		Ships [CurrentShipNumberOverall].SetActive (true);
		Hover [CurrentShipNumberOverall].SetActive (true);
		Selected [CurrentShipNumberOverall].SetActive (true);
		ShipNames [CurrentShipNumberOverall].SetActive (true);
		CurrentShipNumber = CurrentShipNumberOverall;
	}
	
	void onBack()

	{
		// The selection is saved again before leaving, even though the select handlers already
		// saved it.
		PlayerPrefs.SetInt(GP8Strings.PREF_CURRENT_SHIP_NUMBER,CurrentShipNumberOverall);
		Constants.KEY_LEVEL_TO_LOAD = GP8Strings.RESOURCE_LEVEL_NAME_FOR_MAIN_SCENE;
		Application.LoadLevel(GP8Strings.RESOURCE_LEVEL_NAME_FOR_LOADING_SCENE);

	}
	
	void onSelect0() {
		
		// Only the new ship's marker and button change here. The earlier ship's marker was already
		// hidden by HidingOtherShips when browsing moved away from it.
		CurrentShipNumberOverall = 0;
 		Button_selected [0].SetActive (false);
		PlayerPrefs.SetInt(GP8Strings.PREF_CURRENT_SHIP_NUMBER, CurrentShipNumberOverall);
		Selected [0].SetActive (true);
	
	}
	void onSelect1() {
		
		CurrentShipNumberOverall = 1;
		
		Button_selected [1].SetActive (false);
		PlayerPrefs.SetInt(GP8Strings.PREF_CURRENT_SHIP_NUMBER,CurrentShipNumberOverall);
		
		Selected [1].SetActive (true);
	}
	void onSelect2() {
		
		CurrentShipNumberOverall = 2;
		
		Button_selected [2].SetActive (false);
		PlayerPrefs.SetInt(GP8Strings.PREF_CURRENT_SHIP_NUMBER,CurrentShipNumberOverall);
		
		Selected [2].SetActive (true);
	}
	void onSelect3() {
		
		CurrentShipNumberOverall = 3;
		
		Button_selected [3].SetActive (false);
		PlayerPrefs.SetInt(GP8Strings.PREF_CURRENT_SHIP_NUMBER,CurrentShipNumberOverall);
		
		Selected [3].SetActive (true);
	}
	void onBuy0() {
		
	
	}
	void onBuy1(){
		
		// The test allows a purchase when the price is at most the total. For example, a price of
		// 500 passes with 500 coins and shows the popup with 499.
		if(Ship_Price[1]<=PlayerPrefsUtility.GetTotalCoins())
		{
			CashUtitlity.DeductCoinsAfterBuying(Ship_Price[1]);
			// Array index 1 maps to PREF_SHIP_2 because the pref keys count from one while the
			// arrays count from zero.
			PlayerPrefs.SetInt(GP8Strings.PREF_SHIP_2,1);
			Button_Buy[1].SetActive(false);
			CoinsContainer.SetActive(false);
		}
		else
		{
			_popupscript.ShowPopupWithOKButton(Constants.MessageForNotEnoughCoinsWithOkPopup);
		}
	
	}
	void onBuy2(){
		
		if(Ship_Price[2]<=PlayerPrefsUtility.GetTotalCoins())
		{
			CashUtitlity.DeductCoinsAfterBuying(Ship_Price[2]);
			PlayerPrefs.SetInt(GP8Strings.PREF_SHIP_3,1);
			Button_Buy[2].SetActive(false);
			CoinsContainer.SetActive(false);
		}
		else
		{
			_popupscript.ShowPopupWithOKButton(Constants.MessageForNotEnoughCoinsWithOkPopup);
		}
	}
	void onBuy3(){
		
		// The fourth ship is priced in emeralds, so both the check and the deduction use the
		// emerald total.
		if(Ship_Price[3]<=PlayerPrefsUtility.GetTotalEmeralds())
		{
			CashUtitlity.DeductEmeraldsAfterBuying(Ship_Price[3]);
			PlayerPrefs.SetInt(GP8Strings.PREF_SHIP_4,1);
			Button_Buy[3].SetActive(false);
			CoinsContainer.SetActive(false);
			EmarldContainer.SetActive(false);
		}
		else
		{
			_popupscript.ShowPopupWithOKButton("You donot have enough Emeralds to buy this");
		}
	}
	void Update()
	{
		// The totals are read again every frame, so a purchase shows on screen without any
		// separate refresh.
		TotalCoins.text=PlayerPrefsUtility.GetTotalCoins().ToString();
		TotalEmarlds.text = PlayerPrefsUtility.GetTotalEmeralds().ToString();
		// GetKeyDown is true only on the frame the key goes down, so onBack runs once a press.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			onBack();
		}
		
	}
	
	void onUpgrades()

	{
		Application.LoadLevel(GP8Strings.RESOURCE_LEVEL_NAME_FOR_UPGRADES);

	}
	
	void HidingOtherShips()
	{
		// The loop skips only CurrentShipNumber, so that field must be set before this runs.
		for (int i = 0; i < Ships.Length; i++) {
 			if (i != CurrentShipNumber) {
				Ships [i].SetActive (false);
				Hover [i].SetActive (false);
				ShipNames [i].SetActive (false);
				Selected [i].SetActive (false);
				Button_selected[i].SetActive(false);
				Button_Buy[i].SetActive(false);
 			}

		}
		
	}
	
	void PlayingAnimation()
	{
		blackTinch.SetActive(true);
		// Rewinding each TweenAlpha before PlayForward makes the fade start from the beginning on
		// every call, even if a previous run finished.
		foreach(TweenAlpha tween in blackTinch.GetComponentsInChildren<TweenAlpha>())
		{	
			tween.ResetToBeginning();
			tween.PlayForward();
		}
		
	}
	void onFirstShip()
	{
		if(PlayerPrefs.GetInt(GP8Strings.PREF_SHIP_1)==0)
		{
			CoinsContainer.SetActive(true);
			EmarldContainer.SetActive(false);
			Price_Label[0].text =  Ship_Price[0].ToString();
		
		}
		else
		{
			CoinsContainer.SetActive(false);
			EmarldContainer.SetActive(false);
		}
		// CurrentShipNumber is set before HidingOtherShips so that this ship is the one spared.
		CurrentShipNumber = 0;
		HidingOtherShips ();
		Ships [CurrentShipNumber].SetActive (true);
		Hover [0].SetActive (true);
		ShipNames [CurrentShipNumber].SetActive (true);
 		// The select button is turned on first. If this ship is already the chosen one, the block
 		// below swaps it for the Selected marker.
 		Button_selected [0].SetActive (true);
		
		if (CurrentShipNumberOverall == 0) {
			Selected [0].SetActive (true);
			Button_selected [0].SetActive (false);
		} 
		print("1st");
	}
	void onSecondShip()
	{
		
		if(PlayerPrefs.GetInt(GP8Strings.PREF_SHIP_2)==0)
		{
			Button_Buy[1].SetActive(true);
			CoinsContainer.SetActive(true);
			EmarldContainer.SetActive(false);
			Price_Label[1].text = Ship_Price[1].ToString();
		}
		else
		{
			CoinsContainer.SetActive(false);
			EmarldContainer.SetActive(false);
		}
		CurrentShipNumber = 1;
		HidingOtherShips ();
		Ships [CurrentShipNumber].SetActive (true);
		Hover [1].SetActive (true);
 		ShipNames [CurrentShipNumber].SetActive (true);
 		Button_selected [1].SetActive (true);
		
		if (CurrentShipNumberOverall == 1) {
			Selected [1].SetActive (true);
			Button_selected [1].SetActive (false);
		} 
		print("2nd");
	}
	void onThirdShip()
	{
		
		if(PlayerPrefs.GetInt(GP8Strings.PREF_SHIP_3)==0)
		{
			Button_Buy[2].SetActive(true);
			CoinsContainer.SetActive(true);
			EmarldContainer.SetActive(false);
			Price_Label[2].text =  Ship_Price[2].ToString();
		}
		else
		{
			CoinsContainer.SetActive(false);
			EmarldContainer.SetActive(false);
		}
		CurrentShipNumber = 2;
		HidingOtherShips ();
		Ships [CurrentShipNumber].SetActive (true);
		Hover [2].SetActive (true);
 		ShipNames [CurrentShipNumber].SetActive (true);
 		Button_selected [2].SetActive (true);
		
		if (CurrentShipNumberOverall == 2) {
			Selected [2].SetActive (true);
			Button_selected [2].SetActive (false);
		} 
		print("3rd");
	}
	void onFourthShip()
	{
		
		// Unlike the other three ships, this one shows the emerald container instead of the coin
		// container when it is unowned.
		if(PlayerPrefs.GetInt(GP8Strings.PREF_SHIP_4)==0)
		{
			Button_Buy[3].SetActive(true);
			CoinsContainer.SetActive(false);
			EmarldContainer.SetActive(true);
			Price_Label[3].text =  Ship_Price[3].ToString();
		}
		else
		{
			CoinsContainer.SetActive(false);
			EmarldContainer.SetActive(false);
		}
		CurrentShipNumber = 3;
		HidingOtherShips ();
		Ships [CurrentShipNumber].SetActive (true);
		Hover [3].SetActive (true);
 		ShipNames [CurrentShipNumber].SetActive (true);
 		Button_selected [3].SetActive (true);
		
		if (CurrentShipNumberOverall == 3) {
			Selected [3].SetActive (true);
			Button_selected [3].SetActive (false);
		} 
		print("4th");
	}
}
