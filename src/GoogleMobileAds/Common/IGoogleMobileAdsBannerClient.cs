using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// The interface between client and Google Mobile Ads Banner SDK (iOS/Android).
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// Creates the native banner view.
        /// </summary>
        /// <param name="adUnitId">Valid Google ad unit id.</param>
        /// <param name="adSize">A valid [banner size](/admob/ios/banner#banner_sizes).</param>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Loads a new ad into the native banner view.
        /// </summary>
        /// <param name="request">Contains properties that describe an ad request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the native banner view.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the native banner view.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner view and cleans up resources associated with it.
        /// </summary>
        void DestroyBannerView();
    }
}
