/*
 * Lists native ad kinds; its only member, CustomTemplate, is 0.
 */
namespace GoogleMobileAds.Api
{
    public enum NativeAdType
    {
        CustomTemplate = 0
    }
}
