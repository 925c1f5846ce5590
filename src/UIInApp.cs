/*
 * Runs the in-app store screen. Each purchase button shows a connecting overlay and asks
 * GP8UtilityInAppStoreKit to buy one package, and the kit's delegate later calls InAppResult with
 * either a package ID or a status string. InAppResult credits coins or emeralds, or records ad
 * removal, then starts InAppComplete, which swaps the overlay for a timed message. The delegate is
 * hooked up only while the component is enabled. The coin and emerald labels are redrawn every
 * frame, and Escape or the back button loads the main scene; integer settings go through
 * GetPreference and SetPreference over PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIInApp : ScenesBase {
	
	private int TotalCoins;
	
	private string message = string.Empty;
	
	private string selectedPurchase;

    public UILabel labelMessage;
	
	public UILabel TotalCash;
	
	public UILabel TotalEmarld;
	
	public UIScrollView ScrollPanel;
	
	public GameObject buttonAdRemoval;
	
	public GameObject buttonRestorePurchases;

	public UITexture textureConnectingAppStore;

	public UITexture textureMessageAppStore;
	
	private Vector2 changeValue;
	
	/// <summary>
	/// Amounts granted for each package. InAppResult both credits these values and prints them in
	/// its message, so changing one changes what is granted and what is shown.
	/// </summary>
	private int coinsBronze = 30000;
	private int emeraldsSilver = 20;
	private int coinsGold = 100000;
	private int coinsPlatinum = 300000;
	private int emeraldsAmeral = 80;
	private int coinsUltimate = 1000000;


	
	private Dictionary<string, string> commonDictionary = new Dictionary<string, string>();

	private int OverallTotalCoins;
	
	
	void Start ()
	{
		changeValue = ScrollPanel.GetComponent<UIPanel>().clipOffset;
		
		TotalCoins = GetPreference("TotalCoins");
		
		OverallTotalCoins = TotalCoins;

		textureConnectingAppStore.gameObject.SetActive ( false );
		textureMessageAppStore.gameObject.SetActive ( false );
		
		// GetPreference stores 1 for a missing key. On a first run IsAdsRemoved therefore reads 1,
		// and this branch hides both buttons.
		if(GetPreference("IsAdsRemoved") != 1)
		{
			buttonAdRemoval.SetActive(true);
			buttonRestorePurchases.SetActive(true);
		}
		else
		{
			buttonAdRemoval.SetActive(false);
			buttonRestorePurchases.SetActive(false);
		}

		buttonRestorePurchases.SetActive( false );
	}
	
	void Update ()
	{
		// These labels read PlayerPrefsUtility every frame rather than the cached TotalCoins, so
		// they follow those totals without the purchase path having to refresh them.
		TotalCash.text = PlayerPrefsUtility.GetTotalCoins().ToString();
		TotalEmarld.text = PlayerPrefsUtility.GetTotalEmeralds().ToString();
		
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			onBack();
		}

	}

	#region DELEGATES
	void OnEnable()
	{
		// The handler is added here and removed in OnDisable, so a disabled or destroyed screen
		// gets no results and re-enabling it does not add a second handler.
		GP8UtilityInAppStoreKit._inAppDelegate += InAppResult;
	}
	
	void OnDisable()
	{
		GP8UtilityInAppStoreKit._inAppDelegate -= InAppResult;
	}
	#endregion DELEGATES
	#region BUTTONS CALLBACKS

	void onInapp1()
	{
		print ( "Inapp1" );
		// The connecting overlay stays up until InAppResult starts InAppComplete, which hides it.
		textureConnectingAppStore.gameObject.SetActive ( true );
		GP8UtilityInAppStoreKit.ClickedPurchaseButtonForPackageType ( GP8InAppPurchasePackageType.PackageTypeBronzePack );
	}

	void onInapp2()
	{
		print ( "Inapp2" );
		textureConnectingAppStore.gameObject.SetActive ( true );
		GP8UtilityInAppStoreKit.ClickedPurchaseButtonForPackageType ( GP8InAppPurchasePackageType.PackageTypeSilverPack );
	}
	
	void onInapp3()
	{
		textureConnectingAppStore.gameObject.SetActive ( true );
		print ( "Inapp3" );
		GP8UtilityInAppStoreKit.ClickedPurchaseButtonForPackageType ( GP8InAppPurchasePackageType.PackageTypeGoldPack );
	}
	
	void onInapp4()
	{
		textureConnectingAppStore.gameObject.SetActive ( true );
		print ( "Inapp4" );
		GP8UtilityInAppStoreKit.ClickedPurchaseButtonForPackageType ( GP8InAppPurchasePackageType.PackageTypePlatiunmPack );
	}
	
	void onInapp5()
	{
		textureConnectingAppStore.gameObject.SetActive ( true );
		print ( "Inapp5" );
		GP8UtilityInAppStoreKit.ClickedPurchaseButtonForPackageType ( GP8InAppPurchasePackageType.PackageTypeAmeralPack );
	}
	
	void onInapp6()
	{
		textureConnectingAppStore.gameObject.SetActive ( true );
		print ( "Inapp6" );
		GP8UtilityInAppStoreKit.ClickedPurchaseButtonForPackageType ( GP8InAppPurchasePackageType.PackageTypeUltimatePack );
	}
	
	void onInapp7()
	{
		textureConnectingAppStore.gameObject.SetActive ( true );
		print ( "Inapp6" );
		GP8UtilityInAppStoreKit.ClickedPurchaseButtonForPackageType ( GP8InAppPurchasePackageType.PackageTypeRemoveAds );
	}
	
	void onInapp8()
	{
		textureConnectingAppStore.gameObject.SetActive ( true );
		print ( "Inapp6" );
		GP8UtilityInAppStoreKit.ClickedPurchaseButtonForPackageType ( GP8InAppPurchasePackageType.PackageTypeRestorePurchases );
	}
	
	void onRightArrow()
	{
		// Each arrow shifts the scroll content 200 units on x, negative for the right arrow and
		// positive for the left, after restricting the panel to its bounds at once.
		ScrollPanel.RestrictWithinBounds(true);
		
		Vector3 rightMove = new Vector3(-200,0,0);
		
		ScrollPanel.MoveRelative(rightMove);
	}
	
	void onLeftArrow()
	{
		ScrollPanel.RestrictWithinBounds(true);
		
		Vector3 leftMove = new Vector3(200,0,0);
		
		ScrollPanel.MoveRelative(leftMove);
	}
	#endregion BUTTONS CALLBACKS
	
	
	
	#region FUNCTIONS CALLING
	
	void AddCoinsInAccount(int CoinsToAdd)
	{
		// Keeps the cached total, the stored TotalCoins preference and OverallTotalCoins equal
		// after each credit.
		TotalCoins = TotalCoins+CoinsToAdd;
		
		SetPreference("TotalCoins",TotalCoins);
		
		OverallTotalCoins = TotalCoins;
	}
	
	int GetVirtualCurrencyAmount()
	{
		return GetPreference("TotalCoins");
	}
	#endregion
	
	#region CALLBACKS
	
	void InAppResult(string PackageID)
	{
		// Package IDs are matched by their position in INAPP_STORE_KIT_IDS_FOR_IOS. Indices 0 to 6
		// must keep the order bronze, silver, gold, platinum, ameral, ultimate, remove ads, or the
		// wrong reward is granted.
		if(PackageID == GP8Strings.INAPP_STORE_KIT_IDS_FOR_IOS[0])
		{
			CashUtitlity.AddCoinsInTotal(coinsBronze);
			
			message = coinsBronze + " coins have been\nadded to your account.";
		}
		
		else if(PackageID == GP8Strings.INAPP_STORE_KIT_IDS_FOR_IOS[1])
		{
			CashUtitlity.AddEmeraldsInTotal(emeraldsSilver);
			
			message = emeraldsSilver + " emeralds have been\nadded to your account.";
		}
		
		else if(PackageID == GP8Strings.INAPP_STORE_KIT_IDS_FOR_IOS[2])
		{
			CashUtitlity.AddCoinsInTotal(coinsGold);

			message = coinsGold + " coins have been\nadded to your account.";
		}

		else if(PackageID == GP8Strings.INAPP_STORE_KIT_IDS_FOR_IOS[3])
		{
			CashUtitlity.AddCoinsInTotal(coinsPlatinum);

			message = coinsPlatinum + " coins have been\nadded to your account.";
		}
		
		else if(PackageID == GP8Strings.INAPP_STORE_KIT_IDS_FOR_IOS[4])
		{
			CashUtitlity.AddEmeraldsInTotal(emeraldsAmeral);

			message = emeraldsAmeral + " emeralds have been\nadded to your account.";
		}
		
		else if(PackageID == GP8Strings.INAPP_STORE_KIT_IDS_FOR_IOS[5])
		{
			CashUtitlity.AddCoinsInTotal(coinsUltimate);

			message = coinsUltimate + " coins have been\nadded to your account.";
		}

		else if(PackageID == GP8Strings.INAPP_STORE_KIT_IDS_FOR_IOS[6])
		{
			message = "In-App ads have been removed\nfrom the game.";
			
			// Storing 1 makes Start hide the ad removal and restore buttons the next time this
			// screen opens.
			SetPreference("IsAdsRemoved",1);
			GP8UtilityAdvertisement.RemoveBannerAds();
		}
		
		else if(PackageID == "CheckForInternetConnection")
		{
			message = "Please check your internet connection.";
		}
		
		else if(PackageID == "PurchaseCancelled")
		{
			message = "Purchase cancelled.";	
		}
		
		else if(PackageID == "PurchaseFailed")
		{
			message = "Purchase failed.";	
		}
		// This runs after every result, including failures, so the connecting overlay is cleared
		// on each path.
		StartCoroutine ( InAppComplete ( message ) );
	}

	  
	#endregion CALLBACKS


	void onBack()
	{
		Application.LoadLevel(GP8Strings.RESOURCE_LEVEL_NAME_FOR_MAIN_SCENE);
	}
	
	/// <summary>
	/// Hides the connecting overlay, shows messageToShow for 2.5 seconds, then hides and clears the
	/// label. If a second result arrives within that time, its message is cut short when the first
	/// coroutine's delay ends.
	/// </summary>
	IEnumerator InAppComplete(string messageToShow)
	{
		textureConnectingAppStore.gameObject.SetActive (false);

		labelMessage.text = messageToShow;
		
		textureMessageAppStore.gameObject.SetActive (true);
		labelMessage.gameObject.SetActive ( true );

		yield return new WaitForSeconds(2.5f);

		textureMessageAppStore.gameObject.SetActive(false);
		labelMessage.gameObject.SetActive ( false );
		labelMessage.text = string.Empty;
	}
	


	/// <summary>
	/// Steps the top-bar amount over 15 calls 0.05 seconds apart using integer division. From 100
	/// to 400 each step adds 20, and the last call passes 100 + 14 * 20 = 380.
	/// </summary>
	private IEnumerator StartCashInfoUpdateAnimation(int _oldCashAmount , int _newCashAmount)
	{
		int steps = 15;
		int differencePerStep = (_newCashAmount - _oldCashAmount)/ steps;

		for(int i=0; i<steps; i++)
		{
			yield return new WaitForSeconds(0.05f);

			ShowFormattedCashInfoOnTopBar(_oldCashAmount+(i*differencePerStep));
		}




		string currency = "c";
	}

	private void ShowFormattedCashInfoOnTopBar(int _cashAmount)
	{	
		string currency = "c";
		// The n0 format adds group separators and drops decimals, so 30000 becomes 30,000 under an
		// English culture.
		string value = "" + string.Format("{0:n0}", _cashAmount);
	}



	void SetPreference(string key, int v)
	{
		PlayerPrefs.SetInt(key,v);
	}
	
	void SetPreference(string key, string v){
		PlayerPrefs.SetString(key,v);
	}
	
	/// <summary>
	/// A missing key is first stored as 1, so every caller reads 1 rather than 0 on a first run;
	/// TotalCoins starts at 1 this way.
	/// </summary>
	int  GetPreference(string key)
	{
		if(!PlayerPrefs.HasKey(key)){
			SetPreference(key,1);
		}
		return 	PlayerPrefs.GetInt(key);
	}
	
}
