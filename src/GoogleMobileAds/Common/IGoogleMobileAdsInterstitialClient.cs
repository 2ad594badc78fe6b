using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// The interface between client and Google Mobile Ads Interstitial SDK.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        /// Creates the interstitial ad.
        /// </summary>
        /// <param name="adUnitId">Valid Google ad unit id.</param>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads a new interstitial ad.
        /// </summary>
        /// <param name="request">Contains properties that describe an ad request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Returns true if the ad was successfully loaded.
        /// </summary>
        /// <returns>True if the interstitial is loaded.</returns>
        bool IsLoaded();

        /// <summary>
        /// Shows the interstitial ad.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the interstitial ad and cleans up resources associated with it.
        /// </summary>
        void DestroyInterstitial();
    }
}
