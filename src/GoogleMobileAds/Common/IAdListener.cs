namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Specifies the interface connecting a GoogleMobileAds client to a listener.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        /// Fires an event when an ad loads successfully.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        /// Fires an event when the ad fails to load.
        /// </summary>
        /// <param name="message">The error thrown when the ad fails to load.</param>
        void FireAdFailedToLoad(string message);

        /// <summary>
        /// Fires an event when an ad is opened.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        /// Fires an event when an ad in the process of closing. Some ads may opt out of this callback.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        /// Fires an event when an ad is closed.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        /// Fires an event when an ad causes the user to be redirected to another app. For instance, the user may be redirected to Google Play or the browser after clicking on an ad. This event will not fire if the redirect opens in the same app.
        /// </summary>
        void FireAdLeftApplication();
    }
}
