using UnityEngine;

public class GP8UtilityAdvertisement {

    public static bool isTablet = false;

    /// <summary>
    /// Determines whether this instance is android tablet. Required for tablets because tablets has different banner ad size.
    /// </summary>
    public static void IsAndroidTablet()
    {
        // On other platforms isTablet keeps its previous value, false by default.
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // Screen size in inches, then the diagonal by Pythagoras: 1080×1920 at 420 dpi gives
            // 2.57 × 4.57 in, about 5.2 in, so a phone.
            float _width = (Screen.width / Screen.dpi);
            float _height = (Screen.height / Screen.dpi);
            double screenInches = Mathf.Sqrt(Mathf.Pow(_width, 2) + Mathf.Pow(_height, 2));

            // A diagonal of six inches or more counts as a tablet.
            if (screenInches >= 6.0)
            {
                isTablet = true;
            }
            else
            {
                isTablet = false;
            }
        }
    }

    /// <summary>
    /// Caches the full screen ad.
    /// </summary>
    public static void CacheFullScreenAd()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so ads show until the flag is set to a
        // nonzero value.
        if (PlayerPrefs.GetInt("IsAdsRemoved") == 0)
        {
            AdMobManager.RequestInterstitial();
        }
    }

    /// <summary>
    /// Display Full Screen Ads.
    /// </summary>
    public static void  FullScreenAd()
    {
        if (PlayerPrefs.GetInt("IsAdsRemoved") == 0)
        {
            AdMobManager.ShowInterstitial();
        }
    }

    /// <summary>
    /// Shows the interstitial.
    /// </summary>
    /// <param name="_scene">_ scene.</param>
    public static void ShowInterstitial(string _scene)
    {
        if (PlayerPrefs.GetInt("IsAdsRemoved") == 0)
        {
            // Also requests an AdMob interstitial, then shows Chartboost at a location named after
            // the scene.
            CacheFullScreenAd();
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.locationFromName(_scene));
        }
    }

    /// <summary>
    /// Caches the interstitial.
    /// </summary>
    /// <param name="_scene">_ scene.</param>
    public static void CacheInterstitial(string _scene)
    {
        // Ads stay on unless the flag is exactly 1; GetPreference stores 0 first if the key is
        // missing.
        if (GetPreference("IsAdsRemoved") != 1)
        {
            ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.locationFromName(_scene));
        }
    }

    /// <summary>
    /// Shows the more game.
    /// </summary>
    public static void ShowMoreGames()
    {
        // This is not used in this application.
    }

    /// <summary>
    /// Shows the banner ads on bottom. These call functions are used when ads needed to be displayed in some particular scene.
    /// </summary>
    public static void ShowBannerAdsOnBottom()
    {
        #region Adexchange
        if (PlayerPrefs.GetInt("IsAdsRemoved") != 0)
            return;

        // Depends on isTablet, so IsAndroidTablet must have run before this.
        if (isTablet)
        {
            MoPubAndroid.createBanner("YOUR_TABLET_BANNER_AD_UNIT_ID", MoPubAdPlacement.BottomCenter);
        }
        else
        {
            MoPubAndroid.createBanner("YOUR_PHONE_BANNER_AD_UNIT_ID", MoPubAdPlacement.BottomCenter);
        }
        // Calls hideBanner(false) so the new banner is not left hidden.
        ShowBannerAds(true);
        #endregion
    }

    /// <summary>
    /// Shows the banner ads on top.
    /// </summary>
    public static void ShowBannerAdsOnTop()
    {
        #region Adexchange
        if (isTablet)
        {
            MoPubAndroid.createBanner("YOUR_TABLET_BANNER_AD_UNIT_ID", MoPubAdPlacement.TopCenter);
        }
        else
        {
            MoPubAndroid.createBanner("YOUR_PHONE_BANNER_AD_UNIT_ID", MoPubAdPlacement.TopCenter);
        }
        ShowBannerAds(true);
        #endregion
    }

    /// <summary>
    /// Removes the banner ads.
    /// </summary>
    public static void RemoveBannerAds()
    {
        MoPubAndroid.destroyBanner();
    }

    /// <summary>
    /// Shows the banner ads.
    /// </summary>
    /// <param name="shouldShow">If set to <c>true</c> should show.</param>
    public static void ShowBannerAds(bool shouldShow)
    {
        // hideBanner takes a hide flag, hence the negation.
        MoPubAndroid.hideBanner(!shouldShow);
    }

    /// <summary>
    /// Gets the preference. Used for getting preference
    /// </summary>
    /// <returns>The preference.</returns>
    /// <param name="key">Key.</param>
    public static int GetPreference(string key)
    {
        // Reading a missing key writes 0, so the key exists after the first read.
        if (PlayerPrefs.HasKey(key) == false)
            SetPreference(key, 0);

        return PlayerPrefs.GetInt(key);
    }

    /// <summary>
    /// Sets the preference. Used for setting up int preference.
    /// </summary>
    /// <param name="key">Key.</param>
    /// <param name="v">V.</param>
    public static void SetPreference(string key, int v)
    {
        PlayerPrefs.SetInt(key, v);
    }

    /// <summary>
    /// Sets the preference. Used for setting up float preference.
    /// </summary>
    /// <param name="key">Key.</param>
    /// <param name="v">V.</param>
    public static void SetPreference(string key, float v)
    {
        PlayerPrefs.SetFloat(key, v);
    }

    /// <summary>
    /// Determines whether this instance is app loading for the first time.
    /// </summary>
    /// <returns><c>true</c> if this instance is app loading for the first time; otherwise, <c>false</c>.</returns>
    public static bool IsAppLoadingForTheFirstTime()
    {
        // True only on the first call ever; the key persists, so later calls and later launches
        // get false until PlayerPrefs are cleared.
        if (!PlayerPrefs.HasKey("RunningFirstTime"))
        {
            PlayerPrefs.SetInt("RunningFirstTime", 1);
            return true;
        }

        return false;
    }
}
