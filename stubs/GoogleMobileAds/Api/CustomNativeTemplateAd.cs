// Stand-in for the ad SDK's custom native template ad: an empty class, so that the SDK's event
// data in src/ compiles. No ad is ever loaded.
namespace GoogleMobileAds.Api
{
    public class CustomNativeTemplateAd
    {
    }
}
