// Stand-in for the ad plug-in's AdSize and AdRequest: no ad service, so they carry nothing.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }

    public class AdRequest
    {
    }
}
