namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface for implementing callbacks for the ad listeners.
    /// </summary>
    interface IAdListener
    {
        /// <summary>
        /// Each Fire method raises one ad event; a failed load carries the error message.
        /// </summary>
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
