namespace GoogleMobileAds.Common
{
    // Listener interface for ad events.
    internal interface IAdListener
    {
        /// <summary>
        /// One callback for each stage of an ad's lifecycle; the failure callback carries a
        /// message.
        /// </summary>
        void FireAdLoaded();

        void FireAdFailedToLoad(string message);

        void FireAdOpened();

        void FireAdClosing();

        void FireAdClosed();

        void FireAdLeftApplication();
    }
}
