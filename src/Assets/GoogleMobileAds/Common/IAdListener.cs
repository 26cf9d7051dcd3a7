namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface for receiving ad related notifications.
    /// </summary>
    interface IAdListener
    {

        void FireAdLoaded();

        /// <summary>
        /// A load failure is reported only as a message string, with no error code.
        /// </summary>
        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
