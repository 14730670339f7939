/*
 * Keeps one interstitial client for the program, created and sent a load request when the class is
 * first used; showInterstitial shows it only if it is loaded, then always requests another.
 */
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class AdmobControl
{
    static string adUnitId = "interstitial";
    /// <summary>
    /// Declared after adUnitId, because static initializers run in order and requestInterstitial
    /// reads that field.
    /// </summary>
    static IGoogleMobileAdsInterstitialClient interstitial = requestInterstitial();

    static IGoogleMobileAdsInterstitialClient requestInterstitial()
    {
        IGoogleMobileAdsInterstitialClient client = new InterstitialClient();
        client.CreateInterstitialAd(adUnitId);
        client.LoadAd(new AdRequest());
        return client;
    }

    /// <summary>
    /// Shows the loaded ad, if any, then loads the next one.
    /// </summary>
    public static void showInterstitial()
    {
        if (interstitial.IsLoaded())
            interstitial.ShowInterstitial();
        interstitial.LoadAd(new AdRequest());
    }
}
