namespace GoogleMobileAds.Common
{
    // Interface abstracting callbacks for all GoogleMobileAds types.
    interface IAdListener
    {
        // Will be called when an ad is received and added to the view.
        void FireAdLoaded();

        // Will be called if an ad failed to load and an Ad Error string.
        void FireAdFailedToLoad(string message);

        // Will be called once when the ad is clicked.
        void FireAdOpened();

        // Signals that the app is leaving the application (e.g. to go to the browser).
        void FireAdLeftApplication();

        // Will be called wnd the ad is closed.
        void FireAdClosing();

        // Will be called after the ad is closed and the user has navigated back to the app.
        void FireAdClosed();
    }
}
