// Stand-in for the ads plugin's CustomNativeTemplateAd, which CustomNativeEventArgs names; nothing
// here calls it, so it has no members.
namespace GoogleMobileAds.Api
{
    public class CustomNativeTemplateAd
    {
    }
}
