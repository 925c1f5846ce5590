/*
 * Drives the pre-mission power-up screen: four buttons each buy one power-up for 500 coins, and a
 * Begin button logs the chosen setup to analytics and moves on to the loading scene. A purchase
 * sets a static flag in Constants, disables its button, relabels it and deducts the coins; if the
 * coins fall short, the shared PopupScript shows an OK message instead. LoadNextLevel later reads
 * those same flags to list the bought power-ups, so purchases must happen before Begin is pressed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PowerupsButtonHandler : MonoBehaviour
{
    public UIButton ThrustersButton;
    public UIButton ShieldButton;
    public UIButton AmmoButton;
    public UIButton HypnotizerButton;
    public GameObject PopupPanel;
    public PopupScript popupHandler;
    public UICamera UICamera;
    /// <summary>
    /// Set on the first Begin tap and never cleared here, so the analytics event and scene change
    /// happen once per screen instance.
    /// </summary>
    private bool isBeginPressed;
    private void Start()
    {
        GP8UtilityAdvertisement.ShowBannerAdsOnBottom();
    }

    private void Update()
    {
    }

    private void onNext()
    {
        Application.LoadLevel(GP8Strings.RESOURCE_LEVEL_NAME_FOR_LOADING_SCENE);
    }

    public void OnBeginButtonPressed()
    {
        // The screen begins once; a second tap during the wait does nothing.
        if (isBeginPressed)
        {
            return;
        }
        isBeginPressed = true;
        GameplaySoundControllerScript.StopAllAudioSourcesForMusics();
        // The coroutine is started by name, so renaming LoadNextLevel without changing this string
        // means the coroutine is no longer found.
        StartCoroutine("LoadNextLevel");
    }

    /// <summary>
    /// Check, then deduct: the flag and button state change only after CanBuyFromCoins(500) passes,
    /// and the same 500 is then deducted; the other three handlers follow this pattern.
    /// </summary>
    public void OnThrustersButtonPressed()
    {
        if (CashUtitlity.CanBuyFromCoins(500))
        {
            Constants.POWER_UPS_THRUSTER_SELECTED = true;
            // Disabling the button keeps the same power-up from being bought again while this
            // screen is open.
            ThrustersButton.isEnabled = false;
            ThrustersButton.GetComponentInChildren<UILabel>().text = "  Equipped!";
            
            // deducting coins
            CashUtitlity.DeductCoinsAfterBuying(500);
            Debug.Log("Thruster Bought");
        }
        else
        {
            popupHandler.ShowPopupWithOKButton(Constants.MessageForNotEnoughCoinsForPowerUp);
        }
    }

    public void OnShieldButtonPressed()
    {
        if (CashUtitlity.CanBuyFromCoins(500))
        {
            Constants.POWER_UPS_SHIELD_SELECTED = true;
            ShieldButton.isEnabled = false;
            ShieldButton.GetComponentInChildren<UILabel>().text = "  Equipped!";
            // deducting coins
            CashUtitlity.DeductCoinsAfterBuying(500);
            Debug.Log("Shield Bought");
        }
        else
        {
            popupHandler.ShowPopupWithOKButton(Constants.MessageForNotEnoughCoinsForPowerUp);
        }
    }

    public void OnAmmoButtonPressed()
    {
        if (CashUtitlity.CanBuyFromCoins(500))
        {
            Constants.POWER_UPS_AMMO_SELECTED = true;
            AmmoButton.isEnabled = false;
            AmmoButton.GetComponentInChildren<UILabel>().text = "  Equipped!"; // deducting coins
            CashUtitlity.DeductCoinsAfterBuying(500);
            Debug.Log("Ammo Bought");
        }
        else
        {
            popupHandler.ShowPopupWithOKButton(Constants.MessageForNotEnoughCoinsForPowerUp);
        }
    }

    public void OnHypnotizerButtonPressed()
    {
        if (CashUtitlity.CanBuyFromCoins(500))
        {
            Constants.POWER_UPS_HYPNOTIZER_SELECTED = true;
            HypnotizerButton.isEnabled = false;
            HypnotizerButton.GetComponentInChildren<UILabel>().text = "  Equipped!";
            // deducting coins
            CashUtitlity.DeductCoinsAfterBuying(500);
            Debug.Log("Hypnotizer Bought");
        }
        else
        {
            popupHandler.ShowPopupWithOKButton(Constants.MessageForNotEnoughCoinsForPowerUp);
        }
    }

    /// <summary>
    /// Appends to the comma-separated "PowerUp" entry, creating it on first use; adding Thruster
    /// then Ammo yields "Thruster, Ammo". If nothing is added, the key never appears.
    /// </summary>
    private static void AddPowerUp(Dictionary<string, string> dict, string powerUp)
    {
        string existing;
        dict["PowerUp"] = dict.TryGetValue("PowerUp", out existing) ? existing + ", " + powerUp : powerUp;
    }

    private IEnumerator LoadNextLevel()
    {
        Dictionary<string, string> dict = new Dictionary<string, string>();

        // Stored numbers are zero-based; below they are logged one-based, so ship 0 appears as
        // "Ship 1".
        int shipNumber = PlayerPrefs.GetInt(GP8Strings.PREF_CURRENT_SHIP_NUMBER);
        int galaxyNumber = PlayerPrefsUtility.GetLastSelectedGalaxy();
        int missionNumber = PlayerPrefsUtility.GetMissionNumber();
        int objectiveNumber = PlayerPrefsUtility.GetObjectiveNumber();

        dict.Add("Ship", "Ship " + (shipNumber + 1).ToString());
        dict.Add("Galaxy", "Galaxy " + (galaxyNumber + 1).ToString());
        dict.Add("Mission", "Mission " + (missionNumber + 1).ToString());
        dict.Add("Objective", "Objective " + (objectiveNumber + 1).ToString());

        // The flags are checked in a fixed order, so the logged list keeps the order Thruster,
        // Shield, Ammo, Hypnotizer among those bought.
        if (Constants.POWER_UPS_THRUSTER_SELECTED)
        {
            AddPowerUp(dict, "Thruster");
        }
        if (Constants.POWER_UPS_SHIELD_SELECTED)
        {
            AddPowerUp(dict, "Shield");
        }
        if (Constants.POWER_UPS_AMMO_SELECTED)
        {
            AddPowerUp(dict, "Ammo");
        }
        if (Constants.POWER_UPS_HYPNOTIZER_SELECTED)
        {
            AddPowerUp(dict, "Hypnotizer");
        }        

        GP8UtilityAnalytics.AnalyticsLogEventWithParameters("Game Begin", dict);
        // The 1.2 second wait runs after the event is logged and before any state changes or the
        // scene load.
        yield return new WaitForSeconds(1.2f);

        // Gameplay status and the level name are set before the loading scene is requested, with
        // the communication scene recorded in KEY_LEVEL_TO_LOAD.
        Constants.VALUE_GAMEPLAY_STATUS = Constants.KEY_GAMEPLAY_START;
        Constants.KEY_LEVEL_TO_LOAD = GP8Strings.RESOURCE_LEVEL_NAME_FOR_COMMUNICATION;
        Application.LoadLevel(GP8Strings.RESOURCE_LEVEL_NAME_FOR_LOADING_SCENE);
    }
}
