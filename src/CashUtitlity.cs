/*
 * Keeps two in-game balances, coins and emeralds, each read from and written back to
 * PlayerPrefsUtility on every call with no cached copy. For each currency, a check method compares
 * the stored total with a price, a deduct method repeats that check before subtracting, and an add
 * method adds with no check at all.
 */
using UnityEngine;

public class CashUtitlity {

    public static bool CanBuyFromCoins(int priceOfProduct) {

        if (PlayerPrefsUtility.GetTotalCoins() >= priceOfProduct) {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Re-runs CanBuyFromCoins itself, so it can be called alone: with 100 coins, a price of 30
    /// leaves 70, while a price of 120 only logs and leaves 100. A negative price passes the check
    /// and raises the total.
    /// </summary>
    public static void DeductCoinsAfterBuying(int productPrice) {

        if (CanBuyFromCoins(productPrice)) {

            int remainingBalance = PlayerPrefsUtility.GetTotalCoins() - productPrice;
            PlayerPrefsUtility.SetTotalCoins(remainingBalance);

		}else {
            Debug.Log("product price exceeding total coins, please execute CamBuyFromCoins before calling this function");
        }

    }

    /// <summary>
    /// Has no bounds check, so a negative amount lowers the total, and a sum past int's maximum
    /// wraps to a negative balance in C#'s default unchecked context.
    /// </summary>
    public static void AddCoinsInTotal(int coinsToAdd) {

        int totalCoins = PlayerPrefsUtility.GetTotalCoins() + coinsToAdd;
        PlayerPrefsUtility.SetTotalCoins(totalCoins);

    }


    public static bool CanBuyFromEmeralds(int EmeraldspriceOfProduct) {

        if (PlayerPrefsUtility.GetTotalEmeralds() >= EmeraldspriceOfProduct) {
            return true;
        }

        return false;
    }

    public static void DeductEmeraldsAfterBuying(int EmeraldsproductPrice) {

        if (CanBuyFromEmeralds(EmeraldsproductPrice)) {

            int remainingBalance = PlayerPrefsUtility.GetTotalEmeralds() - EmeraldsproductPrice;
            PlayerPrefsUtility.SetTotalEmeralds(remainingBalance);

        }else {
            Debug.Log("product price exceeding total Emeralds, please execute CamBuyFromEmeralds before calling this function");
        }

    }

    public static void AddEmeraldsInTotal(int EmeraldsToAdd) {

        int totalEmeralds = PlayerPrefsUtility.GetTotalEmeralds() + EmeraldsToAdd;
        PlayerPrefsUtility.SetTotalEmeralds(totalEmeralds);

    }
	
}
