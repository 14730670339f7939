/*
 * Internal contract for a banner backend: create the view with a unit, size and position, then
 * load, show, hide or destroy it.
 */
namespace GoogleMobileAds.Common
{
    using Api;
    internal interface IGoogleMobileAdsBannerClient
    {
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(GoogleMobileAds.Api.AdRequest request);

        void ShowBannerView();

        void HideBannerView();
        
        void DestroyBannerView();
    }
}
