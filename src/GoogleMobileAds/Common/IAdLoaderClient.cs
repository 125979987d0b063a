using GoogleMobileAds.Api;
using System;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// LoadAd returns nothing; outcomes arrive only through the two events.
    /// </summary>
    public interface IAdLoaderClient
    {
        /// <summary>
        /// Invoked when an ad request failed to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Invoked when the native custom template ad is loaded.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;
  
        /// <summary>
        /// Calls the LoadAd method on the native AdLoader object.
        /// </summary>
        /// <param name="request">The AdRequest object.</param>
        void LoadAd(AdRequest request);
    }

    /// <summary>
    /// Accessors for one custom template ad. Assets are looked up by string key, and images come
    /// back as raw bytes.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        byte[] GetImageByteArray(string key);

        System.Collections.Generic.List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);
   
        void RecordImpression();
    }
}
