using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// In-app packages in the order of GP8Strings.INAPP_STORE_KIT_IDS_FOR_IOS; restore purchases has
/// no product id.
/// </summary>
public enum GP8InAppPurchasePackageType
{
	PackageTypeBronzePack,
	PackageTypeSilverPack,
	PackageTypeGoldPack,
	PackageTypePlatiunmPack,
	PackageTypeAmeralPack,
	PackageTypeUltimatePack,
	PackageTypeRemoveAds,
	PackageTypeRestorePurchases
}

/// <summary>
/// Asks the store's billing for a package and answers through _inAppDelegate with the product id
/// when paid, or with "CheckForInternetConnection", "PurchaseCancelled" or "PurchaseFailed".
/// </summary>
public class GP8UtilityInAppStoreKit {

	public delegate void InAppDelegate(string PackageID);

	public static event InAppDelegate _inAppDelegate;

	/// <summary>
	/// The billing results are heard from the first use of this class on.
	/// </summary>
	static GP8UtilityInAppStoreKit()
	{
		GoogleIABManager.purchaseSucceededEvent += PurchaseSucceeded;
		GoogleIABManager.purchaseFailedEvent += PurchaseFailed;
		GoogleIABManager.purchaseCancelledEvent += PurchaseCancelled;
		GoogleIABManager.restoreFinishedEvent += RestoreFinished;
	}

	/// <summary>
	/// Purchases the package, or restores purchases; the answer comes later through _inAppDelegate.
	/// </summary>
	/// <param name="_packageType">_package type.</param>
	public static void ClickedPurchaseButtonForPackageType(GP8InAppPurchasePackageType _packageType)
	{
		if (!Utils.CheckForInternetConnectivity())
		{
			Answer("CheckForInternetConnection");
		}
		else if (_packageType == GP8InAppPurchasePackageType.PackageTypeRestorePurchases)
		{
			GoogleIAB.restoreTransactions();
		}
		else
		{
			GoogleIAB.purchaseProduct(GP8Strings.INAPP_STORE_KIT_IDS_FOR_IOS[(int)_packageType]);
		}
	}

	static void Answer(string _packageID)
	{
		if (_inAppDelegate != null)
		{
			_inAppDelegate(_packageID);
		}
	}

	static void PurchaseSucceeded(string _productID)
	{
		Answer(_productID);
	}

	static void PurchaseFailed(string _error)
	{
		Debug.Log("In-app purchase failed: " + _error);
		Answer("PurchaseFailed");
	}

	static void PurchaseCancelled()
	{
		Answer("PurchaseCancelled");
	}

	/// <summary>
	/// Each restored product is answered as if bought; a restore that finds nothing answers
	/// "PurchaseFailed", so the store screen leaves its connecting state.
	/// </summary>
	/// <param name="_productIDs">Restored product ids.</param>
	static void RestoreFinished(List<string> _productIDs)
	{
		if (_productIDs.Count == 0)
		{
			Answer("PurchaseFailed");
		}
		foreach (string productID in _productIDs)
		{
			Answer(productID);
		}
	}
}
