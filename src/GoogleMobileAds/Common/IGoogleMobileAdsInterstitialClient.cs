/*
 * Internal contract for an interstitial backend: create by unit ID, load a request, check
 * IsLoaded, show, then destroy.
 */
using GoogleMobileAds.Api;
namespace GoogleMobileAds.Common
{
    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();
        
        void DestroyInterstitial();
    }
}
