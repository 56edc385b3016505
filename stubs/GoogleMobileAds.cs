// Stand-in for the Google Mobile Ads SDK's native template ad type, which CustomNativeEventArgs
// holds. It is an empty class: no ad service is reached here.
namespace GoogleMobileAds.Api
{
    public class CustomNativeTemplateAd
    {
    }
}
