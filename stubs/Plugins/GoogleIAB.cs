// Stand-in for the Google Play in-app billing plug-in: purchase and restore requests, answered by its manager a second later; unpaid unless a test pays.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class GoogleIAB {
	static bool paying;

	/// <summary>For tests only: whether later purchases are paid. Purchases start unpaid.</summary>
	public static void PayForTests (bool pay) {
		paying = pay;
		Debug.Log("Billing: purchases " + (pay ? "paid" : "unpaid"));
	}

	public static void purchaseProduct (string productId) {
		Debug.Log("Billing: purchase " + productId);
		GoogleIABManager manager = Manager();
		// No Play Store purchase flow runs: the manager answers one second later and fails unless
		// PayForTests(true) was called, purchaseCancelledEvent is never raised, and with no
		// GoogleIABManager in the scene no event comes at all.
		if (manager != null) manager.StartCoroutine(manager.AnswerPurchase(productId, paying));
	}

	public static void restoreTransactions () {
		Debug.Log("Billing: restore purchases");
		GoogleIABManager manager = Manager();
		if (manager != null) manager.StartCoroutine(manager.AnswerRestore());
	}

	static GoogleIABManager Manager () {
		GoogleIABManager manager = UnityEngine.Object.FindObjectOfType<GoogleIABManager>();
		if (manager == null) Debug.Log("Billing: no GoogleIABManager in the scene, no answer");
		return manager;
	}
}

/// <summary>The component of the InAppsEventListener prefab: raises the billing results.</summary>
public class GoogleIABManager : MonoBehaviour {
	const float answerSeconds = 1f;

	public static event Action<string> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action purchaseCancelledEvent;
	public static event Action<List<string>> restoreFinishedEvent;

	internal IEnumerator AnswerPurchase (string productId, bool paid) {
		yield return new WaitForSeconds(answerSeconds);
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			Failed("no connection");
		} else if (!paid) {
			Failed("payment not completed for " + productId);
		} else {
			Debug.Log("Billing: purchase succeeded: " + productId);
			if (purchaseSucceededEvent != null) purchaseSucceededEvent(productId);
		}
	}

	void Failed (string error) {
		Debug.Log("Billing: purchase failed: " + error);
		if (purchaseFailedEvent != null) purchaseFailedEvent(error);
	}

	internal IEnumerator AnswerRestore () {
		yield return new WaitForSeconds(answerSeconds);
		List<string> restored = new List<string>();
		Debug.Log("Billing: restore finished, " + restored.Count + " purchases restored");
		if (restoreFinishedEvent != null) restoreFinishedEvent(restored);
	}
}
